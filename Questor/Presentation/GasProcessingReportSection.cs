/*
 * Prints a gas processing component as one landscape page: a process diagram in the top three
 * quarters and a table of stream data below it. PrintData builds the matching edit form only to
 * read its control layout, scales the page and walks the controls recursively through DrawForm,
 * which redraws each kind of control with GDI+ calls instead of rendering the live form. The text,
 * border and trimming helpers all draw through the shared _gfx and fonts, so PrintData sets these
 * before DrawForm runs. CreateStreamGrid then fills a Grid with one column per flowing stream plus
 * a units column, and that grid is drawn in the clipped lower area.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// GasProcessing report section
    /// </summary>
    internal class GasProcessingReportSection : ReportDocumentSection
    {
        #region Public Construcors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="gasProcessing"></param>
        /// <param name="qfdcHost"></param>
        public GasProcessingReportSection(GasProcessing gasProcessing, QFieldDevComponent qfdcHost)
        {
            // The host's type later selects the form class used for the diagram and decides
            // whether streams 6 and 8 are tabled.
            _qfdcHost = qfdcHost;
            _gasProcessing = gasProcessing;
        }

        #endregion Public Construcors

        #region Private Methods

        /// <summary>
        /// Draws every control in controlList at its form position shifted by offX and offY,
        /// recursing into panels, group boxes and value containers. containerWidth is used only to
        /// trim radio-button captions, and containerHeight is only passed on to recursive calls.
        /// Arrow lines are drawn in a first pass, so the controls of the second pass, such as
        /// labels that fill a white rectangle, are painted on top of them.
        /// </summary>
        private void DrawForm(Control.ControlCollection controlList, Graphics g, int offX, int offY,
            int containerWidth, int containerHeight)
        {
            // Negative offsets are clamped to zero, so nothing is drawn left of or above the
            // origin of the container.
            if (offX < 0)
            {
                offX = 0;
            }
            if (offY < 0)
            {
                offY = 0;
            }
            foreach (var q in controlList)
            {
                if (q is ArrowLine)
                {
                    var arrowLine = (ArrowLine) q;
                    var draw = true;

                    // Stream 11 is only to be drawn when the stabilier is switch on
                    if (arrowLine.Name.Equals("stream11Line") && !_gasProcessing.StabiliserPresent())
                    {
                        draw = false;
                    }
                    if (draw && arrowLine.Visible)
                    {
                        arrowLine.Draw(g, arrowLine.Left + offX, arrowLine.Top + offY);
                    }
                }
            }
            foreach (Control q in controlList)
            {
                // Controls inside the panel named panApply are left out of the print, and so is
                // that panel itself when it has a parent.
                if (q.Parent != null && (q.Parent.Name.Equals("panApply") || q.Name.Equals("panApply")))
                {
                    continue;
                }
                if (q is QLabel)
                {
                    var l = (QLabel) q;
                    if (!l.Visible)
                    {
                        continue;
                    }

                    // The label area is blanked in white first, so arrow lines drawn in the first
                    // pass do not show through the text.
                    var b = new SolidBrush(Color.White);
                    var cRect = new Rectangle(q.Left +offX, q.Top + offY, q.Width, q.Height);
                    g.FillRectangle(b, cRect);
                    // Bounding rectangle for QLabel surrounds text
                    if (!l.BorderStyle.Equals(BorderStyle.None))
                    {
                        PrintBorder(q.Left + offX, q.Top + offY, q.Width, q.Height, Color.Black);
                    }

                    // The text is centred in the label's rectangle and wraps within it.
                    string text = NormaliseText(q.Text);
                    PrintWrappedText(text, cRect);

                }
                else if (q is QButton)
                {
                    var b = (QButton) q;
                    if (!b.Visible)
                    {
                        continue;
                    }
                    // The button face is drawn by ControlPaint, and the caption is centred on it
                    // using its measured width and height in the body font.
                    ControlPaint.DrawButton(g, b.Left + offX, b.Top + offY, b.Width, b.Height, ButtonState.Normal);
                    PrintText(NormaliseText(b.Text), (b.Left + (b.Width - g.MeasureString(b.Text, _bodyFont).Width)/2) + offX,
                        (b.Top + (b.Height - g.MeasureString(b.Text, _bodyFont).Height)/2) + offY);
                }
                else if (q is Panel)
                {
                    var p = (Panel) q;

                    // Don't print the sulphur panel if no sulphur remover is present
                    if (p.Name == "panSulphur" && _gasProcessing.SulphurRemoverUnit() == null)
                    {
                        continue;
                    }

                    // Don't print the units panel if width is too wide
                    if (p.Width >= 800)
                    {
                        continue;
                    }

                    // Borders are drawn 2 units narrower and 2 units shorter than the panel, and
                    // the heading and children start 2 units inside its top-left corner.
                    PrintBorder(p.Left + offX, p.Top + offY, p.Width - 2, p.Height - 2, Color.Black);
                    if (!p.Text.Equals(""))
                    {
                        // The heading is trimmed to 6 units less than the panel width, so it stays
                        // inside the border.
                        string s = TrimString(p.Text, p.Width - 6);
                        PrintHeaderText(s, p.Left + offX + 2, p.Top + offY + 2);
                    }

                    // Children are positioned relative to the panel, so the panel's own position
                    // plus the 2-unit inset becomes their offset, and the panel's width becomes
                    // the container width for their captions.
                    DrawForm(p.Controls, g, p.Left + offX + 2, p.Top + offY + 2, p.Width, p.Height);
                }
                else if (q is GroupBox)
                {
                    // Group boxes follow the same border, heading and recursion rules as panels,
                    // but without the sulphur and width checks.
                    var gb = (GroupBox) q;
                    PrintBorder(gb.Left + offX, gb.Top + offY, gb.Width - 2, gb.Height - 2, Color.Black);
                    if (!gb.Text.Equals(""))
                    {
                        string s = TrimString(gb.Text, gb.Width - 6);
                        PrintHeaderText(s, gb.Left + offX + 2, gb.Top + offY + 2);
                    }

                    DrawForm(gb.Controls, g, gb.Left + offX + 2, gb.Top + offY + 2, gb.Width, gb.Height);
                }
                else if (q is QValueGasProcCheckBox)
                {
                    var qCheck = (QValueGasProcCheckBox) q;

                    if (!qCheck.Visible)
                    {
                        continue;
                    }

                    // A caption is printed only for a checkbox with a non-negative left edge and a
                    // non-empty caption. The box itself is drawn 21 units in from the right edge,
                    // qCheckSize units square, and is checked when the bound value is true.
                    if (qCheck.Left >= 0 && !qCheck.Caption.Equals(""))
                    {
                        PrintText(NormaliseText(qCheck.Caption), qCheck.Left + 2 + offX, qCheck.Top + 2 + offY);
                    }

                    if (qCheck.QValue.ToBoolean())
                    {
                        ControlPaint.DrawCheckBox(g, (int) (qCheck.Left + qCheck.Width + offX - 21),
                            (qCheck.Top + 2 + offY), qCheckSize, qCheckSize, ButtonState.Checked);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(g, (int) (qCheck.Left + qCheck.Width + offX - 21),
                            (qCheck.Top + 2 + offY), qCheckSize, qCheckSize, ButtonState.Normal);

                    }
                    PrintBorder(qCheck.Left + offX, qCheck.Top + offY, qCheck.Width - 2, qCheck.Height, Color.Black);
                }
                else if (q is QValueRadioButton)
                {
                    //Control._ItemList is indexed by radiobutton number, and contains the caption of the radiobutton
                    var qRadio = (QValueRadioButton) q;
                    // Each entry of ItemList is drawn as a radio mark with its caption 1 unit to
                    // the right of the mark, and the entry whose key equals the value as an
                    // integer is drawn checked. With GridX equal to 1 the entries stack downward
                    // by SpaceY; otherwise they run across by SpaceX. For example, three entries
                    // with Left 10 and SpaceX 60 start at x 10, 70 and 130, each plus offX.
                    int xCoordinate = qRadio.Left + offX;
                    int yCoordinate = qRadio.Top + offY;
                    int idx = 0;

                    foreach (DictionaryEntry s in qRadio.ItemList)
                    {
                        // Captions are trimmed to the container width less 28 units, which leaves
                        // room for the mark.
                        string trimmedString = TrimString(s.Value.ToString(), containerWidth - 28);
                        trimmedString = NormaliseText(trimmedString);
                        PrintText(trimmedString, xCoordinate + rBSize + 1, yCoordinate);
                        if (qRadio.QValue.ToInt() == (int) s.Key)
                        {
                            ControlPaint.DrawRadioButton(g, xCoordinate, yCoordinate, rBSize, rBSize,
                                ButtonState.Checked);
                        }
                        else
                        {
                            ControlPaint.DrawRadioButton(g, xCoordinate, yCoordinate, rBSize, rBSize,
                                ButtonState.Normal);
                        }

                        if (qRadio.GridX == 1)
                        {
                            yCoordinate += qRadio.SpaceY;
                        }
                        else
                        {
                            xCoordinate += qRadio.SpaceX;
                        }
                        idx++;
                    }
                }
                else if (q is QValueComboBox)
                {
                    var qComboBox = (QValueComboBox) q;

                    // The caption is drawn only when Margin1 leaves room for it. The text is
                    // centred vertically using the height of a single letter A in the body font.
                    if (qComboBox.Margin1 > 0 && (!qComboBox.Caption.Equals("")))
                    {
                        g.DrawString(qComboBox.Caption, _bodyFont,
                            new SolidBrush(qComboBox.ForeColor), qComboBox.Left + 2 + offX,
                            qComboBox.Top + (qComboBox.Height/2 - g.MeasureString("A", _bodyFont).Height/2) + offY,
                            new StringFormat());
                    }
                    PrintBorder(qComboBox, offX, offY);
                    // The selected text starts 2 units after Margin1, inside the border drawn by
                    // the combo box overload of PrintBorder.
                    g.DrawString(qComboBox.SelectedText, _bodyFont,
                        new SolidBrush(qComboBox.ForeColor),
                        qComboBox.Left + qComboBox.Margin1 + 2 + offX,
                        qComboBox.Top + (qComboBox.Height/2 - g.MeasureString("A", _bodyFont).Height/2) + offY,
                        new StringFormat());
                }
                else if (q is QValueTextBox)
                {
                    var qUnitTextBox = (QValueTextBox) q;
                    PrintQUnitTextBox(qUnitTextBox, offX, offY);
                }
                else if (q is QValueContainer)
                {
                    // A value container adds no offset of its own, so its children are drawn with
                    // the same offsets as the container's siblings.
                    DrawForm(q.Controls, g, offX, offY, containerWidth, containerHeight);
                }
                else
                {
                    // Any other control type is only written by type name to the console and is
                    // not printed.
                    Console.WriteLine(q.GetType().ToString());
                }
            }
        }

        /// <summary>
        /// For example, a caption stored as Gas &amp;&amp; Oil prints as Gas &amp; Oil.
        /// </summary>
        private static string NormaliseText(string text)
        {
            // Need to double & to prevent it appearing as an
            // accellerator key, but for the print we only want
            // a single &
            return text.Replace(@"&&", "&");
        }

        /// <summary>
        /// Prints a value text box as an optional caption at its left, a border from Margin1 to
        /// Margin2, the value right-aligned against Margin2 and the unit abbreviation just to the
        /// right of Margin2. When the box has no QValue, only the caption and the border are
        /// printed.
        /// </summary>
        private void PrintQUnitTextBox(QValueTextBox qut, int offX, int offY)
        {
            float yPrint = qut.Top + offY;
            if (qut.Margin1 > 0 && (!qut.Caption.Equals("")))
            {
                PrintText(qut.Caption, qut.Left + 2 + offX, yPrint);
            }

            PrintBorder(qut, offX, offY);
            QValue qVal = qut.QValue;
            if (qVal != null)
            {
                // Numeric values are converted at the box's own precision in the value's current
                // unit. Right alignment subtracts the measured width of the text: with Left 10 and
                // Margin2 100, a value 40 units wide starts at x 70 plus offX.
                if (qVal.IsCardinal || qVal.IsReal)
                {
                    double dDbl = qVal.ToDouble(qut.Precision, qVal.QUnit.ID);
                    string stVal = dDbl + "";
                    PrintText(stVal, qut.Left + qut.Margin2 + offX - _gfx.MeasureString(stVal, _bodyFont).Width, yPrint);
                }
                else
                {
                    PrintText(qVal + "", qut.Left + qut.Margin2 + offX - _gfx.MeasureString(qVal + "", _bodyFont).Width, yPrint);
                }
                if (!qVal.QUnit.Abbr.Equals(""))
                {
                    PrintText(qVal.QUnit.Abbr, qut.Left + qut.Margin2 + 2 + offX, yPrint);
                }
            }
        }
        /// <summary>
        /// The border spans only the value area between Margin1 and Margin2 and is 2 units shorter
        /// than the box.
        /// </summary>
        private void PrintBorder(QValueTextBox qut, int offX, int offY)
        {
            PrintBorder(
                qut.Left + qut.Margin1 + offX,
                qut.Top + offY,
                qut.Margin2 - qut.Margin1,
                qut.Height - 2,
                Color.Black
                );
        }

        /// <summary>
        /// The combo box border is 6 units narrower than the span between the margins and 4 units
        /// shorter than the box.
        /// </summary>
        private void PrintBorder(QValueComboBox qud, int offX, int offY)
        {
            PrintBorder(
                qud.Left + qud.Margin1 + offX,
                qud.Top + offY,
                qud.Margin2 - qud.Margin1 -6,
                qud.Height - 4,
                Color.Black
                );
        }

        /// <summary>
        /// All border overloads end here and draw with a 1-unit pen on the shared _gfx.
        /// </summary>
        private void PrintBorder(int left, int top, int width, int height, Color color)
        {
            _gfx.DrawRectangle(new Pen(color, 1f), left, top, width, height);
        }

        private void PrintText(string text, float left, float top)
        {
            _gfx.DrawString(text, _bodyFont, new SolidBrush(_drawColor), left, top, new StringFormat());
        }

        /// <summary>
        /// DrawString with a rectangle wraps the text within it, and both alignments are centred,
        /// so short text sits in the middle of the area.
        /// </summary>
        private void PrintWrappedText(string text, RectangleF area)
        {
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            _gfx.DrawString(text, _bodyFont, new SolidBrush(_drawColor), area, 
                sf);
        }

        private void PrintHeaderText(string text, float left, float top)
        {
            _gfx.DrawString(text, _headerFont, new SolidBrush(_drawColor), left, top,
                new StringFormat());
        }

        /// <summary>
        /// Drops one character at a time from the end until the text, measured in the body font,
        /// fits availableWidth. For example, a caption 130 units wide in a 120-unit space loses
        /// characters until it measures 120 or less.
        /// </summary>
        private string TrimString(string text, int availableWidth)
        {
            int idx = text.Length;
            while (_gfx.MeasureString(text, _bodyFont).Width > availableWidth)
            {
                idx--;
                text = text.Substring(0, idx);
            }
            return text;
        }

        /// <summary>
        /// Draws the whole page. The form object is created only for its control layout and is
        /// disposed at the end, and _gfx and both fonts are set here before DrawForm needs them.
        /// </summary>
        private void PrintData(Graphics gfx)
        {
            // Need to determine if this is an oil/condensate case and if
            // so we will not show the liquid stream units
            QProperties properties = _gasProcessing.Properties;
            _oilCase = properties["OilCase"].ToBoolean();

            frmGasProcessing frm;
            if (_qfdcHost is ProductionFacility)
            {
                frm = new frmProductionFacilitiesGasProcessing(_gasProcessing);
            }
            else
            {
                frm = new frmGasProcessing(_gasProcessing);
            }

            _gfx = gfx;

            _bodyFont = new Font(FontFamily.GenericSansSerif, 8);
            _headerFont = new Font(_bodyFont, FontStyle.Bold);

            // Draw the process diagram
            // We scale to 75% of the page which is ample for the diagram we have to draw
            float height = (gfx.ClipBounds.Bottom - gfx.ClipBounds.Top) * 0.75f;
            int w = frm.Width;
            int h = frm.Height;

            // The smaller of the two ratios keeps the diagram's proportions while it fits both the
            // page width and the top 75%. For example, a 1000 by 700 clip area gives a diagram
            // area 525 high, and an 800 by 600 form then gives xRatio 1.25 and yRatio 0.875, so
            // ratio is 0.875.
            float xRatio = gfx.ClipBounds.Width / w;
            float yRatio = height / h;
            float ratio = Math.Min(xRatio, yRatio);

            // Figure of printer's printable area is wider than the diagram
            // if so then we need to offset
            var x = gfx.ClipBounds.Left;
            // When the page is wider than the form, the spare scaled width is split evenly on both
            // sides and then divided by the ratio, because ScaleTransform multiplies every
            // coordinate DrawForm uses. With the numbers above and Left 0, the scaled diagram is
            // 700 wide, so x becomes 150 and then about 171 in form units.
            if (gfx.ClipBounds.Width > w)
            {
                x += (gfx.ClipBounds.Width - w * ratio)/2;
                x /= ratio;
            }

            // The scale applies to everything DrawForm draws and is reset afterwards, so the grid
            // is drawn at page scale.
            gfx.ScaleTransform(ratio, ratio);
            DrawForm(frm.Controls, gfx, (int) x, (int) gfx.ClipBounds.Top, w,
                (int) height);
            gfx.ResetTransform();

            // Draw the stream details
            var r =
                RectangleF.FromLTRB(gfx.ClipBounds.Left,
                    gfx.ClipBounds.Top + height,
                    gfx.ClipBounds.Right,
                    gfx.ClipBounds.Bottom);
            // The clip is narrowed to the bottom quarter below the diagram, so the grid's drawing
            // is confined to that area.
            gfx.SetClip(r);

            Grid g = CreateStreamGrid();
            g.Draw(gfx);

            frm.Dispose();

        }

        /// <summary>
        /// Utility function to add stream to list if not empty
        /// </summary>
        /// <param name="streams"></param>
        /// <param name="currentStream"></param>
        private void AddStreamToList(List<GasProcessingStream> streams, GasProcessingStream currentStream)
        {
            // Only streams that exist and carry a positive flow in their own unit are listed, so a
            // zero-flow stream gets no column.
            if (currentStream != null)
            {
                var properties = currentStream.Properties;
                double flow = properties["Flow"].ToDouble(properties["Flow"].QUnit.ID);
                if (flow > 0)
                {
                    streams.Add(currentStream);
                }
            }
        }

        /// <summary>
        /// Builds an 8-row grid with one column per listed stream, in stream-number order, and a
        /// final units column. Streams 6 and 8 are considered only for a production facility host.
        /// When no stream has flow, the grid is returned with no text at all.
        /// </summary>
        private Grid CreateStreamGrid()
        {
            // Get a list of streams which are not null
            var streams = new List<GasProcessingStream>();

            AddStreamToList(streams, _gasProcessing.GetStream1);
            AddStreamToList(streams, _gasProcessing.GetStream1a);
            AddStreamToList(streams, _gasProcessing.GetStream2);
            AddStreamToList(streams, _gasProcessing.GetStream3);
            AddStreamToList(streams, _gasProcessing.GetStream4);
            AddStreamToList(streams, _gasProcessing.GetStream5);
            if (_qfdcHost is ProductionFacility)
            {
                AddStreamToList(streams, _gasProcessing.GetStream6);
            }
            AddStreamToList(streams, _gasProcessing.GetStream7);
            if (_qfdcHost is ProductionFacility)
            {
                AddStreamToList(streams, _gasProcessing.GetStream8);
            }
            AddStreamToList(streams, _gasProcessing.GetStream9);
            AddStreamToList(streams, _gasProcessing.GetStream10);
            AddStreamToList(streams, _gasProcessing.GetStream11);
            AddStreamToList(streams, _gasProcessing.GetStream12);

            // For example, five flowing streams give six columns: indexes 0 to 4 for the streams
            // and 5 for the units.
            var numStreams = streams.Count;

            const int rows = 8;
            var cols = numStreams + 1;

            // Create grid
            var g = new Grid(rows, cols);

            if (numStreams > 0)
            {
                // Set heading text
                g.SetRowHeadingAlignment(GASFLOW, StringAlignment.Near);
                g.SetRowHeadingText(GASFLOW, "Gas flowrate");

                g.SetRowHeadingAlignment(LIQFLOW, StringAlignment.Near);
                g.SetRowHeadingText(LIQFLOW, "Liquid flowrate");

                g.SetRowHeadingAlignment(TEMPERATURE, StringAlignment.Near);
                g.SetRowHeadingText(TEMPERATURE, "Temperature");

                g.SetRowHeadingAlignment(PRESSURE, StringAlignment.Near);
                g.SetRowHeadingText(PRESSURE, "Pressure");

                g.SetRowHeadingAlignment(CO2, StringAlignment.Near);
                g.SetRowHeadingText(CO2, "CO2");

                g.SetRowHeadingAlignment(H2S, StringAlignment.Near);
                g.SetRowHeadingText(H2S, "H2S");

                g.SetRowHeadingAlignment(GASMW, StringAlignment.Near);
                g.SetRowHeadingText(GASMW, "Gas MW");

                g.SetRowHeadingAlignment(SG, StringAlignment.Near);
                g.SetRowHeadingText(SG, "Density");

                for (var idx = 0; idx < (g.NumCols - 1); idx++)
                {
                    var currentStream = streams[idx];
                    var properties = currentStream.Properties;

                    // Set column heading
                    g.SetColHeadingAlignment(idx, StringAlignment.Center);
                    g.SetColHeadingText(idx, currentStream.Alias);

                    // Set flow rate values
                    if (currentStream.IsLiquid)
                    {
                        g.SetGridCellAlignment(LIQFLOW, idx, StringAlignment.Center);
                        g.SetGridCellText(LIQFLOW, idx, QValueText(properties["Flow"]));

                        g.SetGridCellAlignment(GASFLOW, idx, StringAlignment.Center);
                        g.SetGridCellText(GASFLOW, idx, "-");
                    }
                    else
                    {
                        g.SetGridCellAlignment(LIQFLOW, idx, StringAlignment.Center);
                        g.SetGridCellText(LIQFLOW, idx, "-");

                        g.SetGridCellAlignment(GASFLOW, idx, StringAlignment.Center);
                        g.SetGridCellText(GASFLOW, idx, QValueText(properties["Flow"]));
                    }

                    g.SetGridCellAlignment(TEMPERATURE, idx, StringAlignment.Center);
                    g.SetGridCellText(TEMPERATURE, idx, QValueText(properties["Temperature"]));

                    g.SetGridCellAlignment(PRESSURE, idx, StringAlignment.Center);
                    g.SetGridCellText(PRESSURE, idx, QValueText(properties["Pressure"]));

                    g.SetGridCellAlignment(CO2, idx, StringAlignment.Center);
                    g.SetGridCellText(CO2, idx, QValueText(properties["CO2"]));

                    g.SetGridCellAlignment(H2S, idx, StringAlignment.Center);
                    g.SetGridCellText(H2S, idx, QValueText(properties["H2S"]));

                    if (!currentStream.IsLiquid)
                    {
                        g.SetGridCellAlignment(GASMW, idx, StringAlignment.Center);
                        g.SetGridCellText(GASMW, idx, QValueText(properties["MolWeight"]));

                        g.SetGridCellAlignment(SG, idx, StringAlignment.Center);
                        g.SetGridCellText(SG, idx, "-");
                    }
                    else
                    {
                        g.SetGridCellAlignment(GASMW, idx, StringAlignment.Center);
                        g.SetGridCellText(GASMW, idx, "-");

                        g.SetGridCellAlignment(SG, idx, StringAlignment.Center);
                        g.SetGridCellText(SG, idx, QValueText(properties["SG"]));
                    }
                }

                // Units for the shared rows come from the first stream's property categories, in
                // each category's default unit, which is the unit QValueText converts every value
                // to.
                var firstStreamProperties = streams[0].Properties;

                // Set the units row
                g.SetColHeadingAlignment(numStreams, StringAlignment.Near);
                g.SetColHeadingText(numStreams, "Units");

                g.SetGridCellAlignment(TEMPERATURE, numStreams, StringAlignment.Near);
                g.SetGridCellText(TEMPERATURE, numStreams, firstStreamProperties["Temperature"].QUnitCategory.DefaultQUnit.Abbr);

                g.SetGridCellAlignment(PRESSURE, numStreams, StringAlignment.Near);
                g.SetGridCellText(PRESSURE, numStreams, firstStreamProperties["Pressure"].QUnitCategory.DefaultQUnit.Abbr);

                g.SetGridCellAlignment(CO2, numStreams, StringAlignment.Near);
                g.SetGridCellText(CO2, numStreams, firstStreamProperties["CO2"].QUnitCategory.DefaultQUnit.Abbr);

                g.SetGridCellAlignment(H2S, numStreams, StringAlignment.Near);
                g.SetGridCellText(H2S, numStreams, firstStreamProperties["H2S"].QUnitCategory.DefaultQUnit.Abbr);

                g.SetGridCellAlignment(GASMW, numStreams, StringAlignment.Near);
                g.SetGridCellText(GASMW, numStreams, firstStreamProperties["MolWeight"].QUnitCategory.DefaultQUnit.Abbr);

                g.SetGridCellAlignment(SG, numStreams, StringAlignment.Near);
                g.SetGridCellText(SG, numStreams, firstStreamProperties["SG"].QUnitCategory.DefaultQUnit.Abbr);

                // The liquid flow unit is taken from the first liquid stream, and the gas flow and
                // MW units from the first gas stream. The density unit set from the first stream
                // is replaced by the liquid stream's unit when one exists, and a flow row with no
                // stream of its phase keeps an empty unit cell.
                var liquidProperties = streams.FirstOrDefault(s => s.IsLiquid);

                if (liquidProperties != null)
                {
                    g.SetGridCellAlignment(LIQFLOW, numStreams, StringAlignment.Near);
                    g.SetGridCellText(LIQFLOW, numStreams,
                        liquidProperties.Properties["Flow"].QUnitCategory.DefaultQUnit.Abbr);
                    g.SetGridCellAlignment(SG, numStreams, StringAlignment.Near);
                    g.SetGridCellText(SG, numStreams, liquidProperties.Properties["SG"].QUnitCategory.DefaultQUnit.Abbr);
                }

                var gasProperties = streams.FirstOrDefault(s => !s.IsLiquid);

                if (gasProperties != null)
                {
                    g.SetGridCellAlignment(GASFLOW, numStreams, StringAlignment.Near);
                    g.SetGridCellText(GASFLOW, numStreams,
                        gasProperties.Properties["Flow"].QUnitCategory.DefaultQUnit.Abbr);

                    g.SetGridCellAlignment(GASMW, numStreams, StringAlignment.Near);
                    g.SetGridCellText(GASMW, numStreams,
                        gasProperties.Properties["MolWeight"].QUnitCategory.DefaultQUnit.Abbr);
                }
            }

            return g;
        }

        /// <summary>
        /// Converts the value to its category's default unit at three significant figures, so every
        /// column of a row shares the unit named in the units column.
        /// </summary>
        private string QValueText(QValue qval)
        {
            QUnitID id = qval.QUnitCategory.DefaultQUnit.ID;
            return qval.ToDouble(_3sf, id) + "";
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Set page settings to landscape
        /// </summary>
        /// <param name="settings"></param>
        public override void QueryPageSettings(PageSettings settings)
        {
            base.QueryPageSettings(settings);
            // Forces landscape after the base settings have been applied.
            settings.Landscape = true;
        }

        /// <summary>
        /// Prints the section as a single page and always returns true, the same value the input
        /// sheet section returns for its final page.
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            PrintData(gfx);
            return true;
        }

        #endregion Public Methods

        #region Private Data Members

        /// <summary>
        /// The host component: its type chooses the form class for the diagram and whether streams
        /// 6 and 8 are tabled.
        /// </summary>
        private QFieldDevComponent _qfdcHost;

        private GasProcessing _gasProcessing;
        #region Data Members

        /// <summary>
        /// Set from the OilCase property at the start of each PrintData call.
        /// </summary>
        private bool _oilCase;
        private Font _bodyFont;
        private Font _headerFont;
        /// <summary>
        /// Graphics of the page being printed; PrintData sets it, and every print helper draws
        /// through it.
        /// </summary>
        private Graphics _gfx;
        #region Constants

        /// <summary>
        /// Row indexes used for both the row headings and the cells in CreateStreamGrid; the grid's
        /// rows constant of 8 matches them.
        /// </summary>
        private const int GASFLOW = 0;
        private const int LIQFLOW = 1;
        private const int TEMPERATURE = 2;
        private const int PRESSURE = 3;
        private const int CO2 = 4;
        private const int H2S = 5;
        private const int GASMW = 6;
        private const int SG = 7;
        #endregion Constants

        private static readonly QPrecision _3sf = new QPrecision(QPrecisionType.SignificantFigures, 3);

        private readonly Color _drawColor = Color.Black;

        /// <summary>
        /// Size of the checkbox and radio-button marks; radio captions start rBSize + 1 units to
        /// the right of the mark.
        /// </summary>
        private const int qCheckSize = 14;
        private const int rBSize = 14;

        #endregion Data Members
        #endregion Private Data Members
    }
}
