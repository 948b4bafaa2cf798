/*
 * Builds the full set of named cell styles a report spreadsheet uses and installs them on an
 * FpSpread, replacing whatever styles it held before. Two templates that are never registered, one
 * for labels and one for values, fix the colours and the sans-serif font at the requested point
 * size. Every registered label or value style starts as a copy of one of them, and only then is
 * its name, border, alignment or cell type set. The static _monochrome flag is read throughout: it
 * picks the background colours and also decides whether the lettered border variants set any side
 * flags at all. The overload without a size uses 7 points, and both overloads return the sheet
 * they were given.
 */
#region Using directives

using System.Drawing;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

#endregion Using directives

namespace RalnoTo.Questor.Presentation
{
    internal static partial class ReportTools
    {
        #region NamedStyles
        /// <summary>
        /// Adds 41 styles in total: the filler, 16 label border variants, 2 wrapping label styles,
        /// 16 value border variants, 3 wrapping or centred value styles and 3 title styles.
        /// fontSize_pt feeds the two templates and the filler, so every label and value style
        /// inherits it, while the title styles set their own fonts.
        /// </summary>
        private static FpSpread CreateNamedStyles(FpSpread sheet,
                                           float fontSize_pt)
        {
            // Clearing first means a second call on the same sheet leaves exactly this set, rather
            // than this set added onto the previous one.
            sheet.NamedStyles.Clear();

            // One GeneralCellType instance is created here and assigned to all five wrapping
            // styles below (two label, three value), rather than one instance per style.
            GeneralCellType cell_WordWrap = new GeneralCellType();
            cell_WordWrap.WordWrap = true;

            // This label template is never added to the sheet; it is only copied from with
            // CopyFrom. In monochrome mode its background is white, the same as the value
            // template, so label and value styles then get identical colours.
            NamedStyle sharedLabel = new NamedStyle();
            if (_monochrome)
            {
                sharedLabel.BackColor = Color.White;
            }
            else
            {
                sharedLabel.BackColor = Color.LightGray;
            }
            sharedLabel.ForeColor = Color.Black;
            sharedLabel.Font = new Font(FontFamily.GenericSansSerif, fontSize_pt);

            // This value template is also never registered, and its background stays white in both
            // modes.
            NamedStyle sharedValue = new NamedStyle();
            sharedValue.BackColor = Color.White;
            sharedValue.ForeColor = Color.Black;
            sharedValue.Font = new Font(FontFamily.GenericSansSerif, fontSize_pt);

            // The filler is built directly rather than copied from a template, and it is the first
            // style registered. Its Border is set to null, where every other style that sets a
            // border gets a LineBorder object.
            NamedStyle sharedFiller = new NamedStyle();
            sharedFiller.Name = FILLER;
            if (_monochrome)
            {
                sharedFiller.BackColor = Color.White;
            }
            else
            {
                sharedFiller.BackColor = Color.LightGoldenrodYellow;
            }
            sharedFiller.Font = new Font(FontFamily.GenericSansSerif, fontSize_pt);
            sharedFiller.Border = null;
            sheet.NamedStyles.Add(sharedFiller);

            // The lettered variants pass this flag in place of true, so the side flags they name
            // are set only in monochrome mode. In colour mode every flag is false, and each
            // lettered variant matches the plain style apart from its name. Example: LABEL_RB gets
            // (false, true, false, true) when _monochrome is true and (false, false, false, false)
            // otherwise.
            bool noBorderColour = _monochrome;

            // The 16 label border styles cover every subset of the letters L, R, T and B.
            // Throughout this method, L sets the first boolean of LineBorder, R the second, T the
            // third and B the fourth, and the value family below uses the same positions. All
            // borders are black at thickness 1.
            NamedStyle label = new NamedStyle();
            label.CopyFrom(sharedLabel);
            // The plain LABEL style always has all four flags false, whatever _monochrome is.
            label.Name = ReportTools.LABEL;
            label.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            sheet.NamedStyles.Add(label);

            NamedStyle label_B = new NamedStyle();
            label_B.CopyFrom(sharedLabel);
            label_B.Name = ReportTools.LABEL_B;
            label_B.Border = new LineBorder(Color.Black, 1, false, false, false, noBorderColour);
            sheet.NamedStyles.Add(label_B);

            NamedStyle label_T = new NamedStyle();
            label_T.CopyFrom(sharedLabel);
            label_T.Name = ReportTools.LABEL_T;
            label_T.Border = new LineBorder(Color.Black, 1, false, false, noBorderColour, false);
            sheet.NamedStyles.Add(label_T);

            NamedStyle label_TB = new NamedStyle();
            label_TB.CopyFrom(sharedLabel);
            label_TB.Name = ReportTools.LABEL_TB;
            label_TB.Border = new LineBorder(Color.Black, 1, false, false, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(label_TB);

            NamedStyle label_R = new NamedStyle();
            label_R.CopyFrom(sharedLabel);
            label_R.Name = ReportTools.LABEL_R;
            label_R.Border = new LineBorder(Color.Black, 1, false, noBorderColour, false, false);
            sheet.NamedStyles.Add(label_R);

            NamedStyle label_RB = new NamedStyle();
            label_RB.CopyFrom(sharedLabel);
            label_RB.Name = ReportTools.LABEL_RB;
            label_RB.Border = new LineBorder(Color.Black, 1, false, noBorderColour, false, noBorderColour);
            sheet.NamedStyles.Add(label_RB);

            NamedStyle label_RT = new NamedStyle();
            label_RT.CopyFrom(sharedLabel);
            label_RT.Name = ReportTools.LABEL_RT;
            label_RT.Border = new LineBorder(Color.Black, 1, false, noBorderColour, noBorderColour, false);
            sheet.NamedStyles.Add(label_RT);

            NamedStyle label_RTB = new NamedStyle();
            label_RTB.CopyFrom(sharedLabel);
            label_RTB.Name = ReportTools.LABEL_RTB;
            label_RTB.Border = new LineBorder(Color.Black, 1, false, noBorderColour, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(label_RTB);

            // From here to LABEL_LRTB, the L flag is added to each of the eight preceding
            // combinations, in the same order.
            NamedStyle label_L = new NamedStyle();
            label_L.CopyFrom(sharedLabel);
            label_L.Name = ReportTools.LABEL_L;
            label_L.Border = new LineBorder(Color.Black, 1, noBorderColour, false, false, false);
            sheet.NamedStyles.Add(label_L);

            NamedStyle label_LB = new NamedStyle();
            label_LB.CopyFrom(sharedLabel);
            label_LB.Name = ReportTools.LABEL_LB;
            label_LB.Border = new LineBorder(Color.Black, 1, noBorderColour, false, false, noBorderColour);
            sheet.NamedStyles.Add(label_LB);

            NamedStyle label_LT = new NamedStyle();
            label_LT.CopyFrom(sharedLabel);
            label_LT.Name = ReportTools.LABEL_LT;
            label_LT.Border = new LineBorder(Color.Black, 1, noBorderColour, false, noBorderColour, false);
            sheet.NamedStyles.Add(label_LT);

            NamedStyle label_LTB = new NamedStyle();
            label_LTB.CopyFrom(sharedLabel);
            label_LTB.Name = ReportTools.LABEL_LTB;
            label_LTB.Border = new LineBorder(Color.Black, 1, noBorderColour, false, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(label_LTB);

            NamedStyle label_LR = new NamedStyle();
            label_LR.CopyFrom(sharedLabel);
            label_LR.Name = ReportTools.LABEL_LR;
            label_LR.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, false, false);
            sheet.NamedStyles.Add(label_LR);

            NamedStyle label_LRB = new NamedStyle();
            label_LRB.CopyFrom(sharedLabel);
            label_LRB.Name = ReportTools.LABEL_LRB;
            label_LRB.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, false, noBorderColour);
            sheet.NamedStyles.Add(label_LRB);

            NamedStyle label_LRT = new NamedStyle();
            label_LRT.CopyFrom(sharedLabel);
            label_LRT.Name = ReportTools.LABEL_LRT;
            label_LRT.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, noBorderColour, false);
            sheet.NamedStyles.Add(label_LRT);

            NamedStyle label_LRTB = new NamedStyle();
            label_LRTB.CopyFrom(sharedLabel);
            label_LRTB.Name = ReportTools.LABEL_LRTB;
            label_LRTB.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(label_LRTB);

            // Both wrapping label styles take the shared word-wrap cell type and always have all
            // four border flags false. Both are centred vertically; they differ only in horizontal
            // alignment, which is centred here and left in LABEL_WRAPPED.
            NamedStyle label_centered_h = new NamedStyle();
            label_centered_h.CopyFrom(sharedLabel);
            label_centered_h.CellType = cell_WordWrap;
            label_centered_h.Name = ReportTools.LABEL_CENTRED_H;
            label_centered_h.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            label_centered_h.HorizontalAlignment = CellHorizontalAlignment.Center;
            label_centered_h.VerticalAlignment = CellVerticalAlignment.Center;
            sheet.NamedStyles.Add(label_centered_h);

            NamedStyle label_wrapped = new NamedStyle();
            label_wrapped.CopyFrom(sharedLabel);
            label_wrapped.CellType = cell_WordWrap;
            label_wrapped.Name = ReportTools.LABEL_WRAPPED;
            label_wrapped.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            label_wrapped.HorizontalAlignment = CellHorizontalAlignment.Left;
            label_wrapped.VerticalAlignment = CellVerticalAlignment.Center;
            sheet.NamedStyles.Add(label_wrapped);

            // The value border family mirrors the label family flag for flag, but starts from the
            // white value template instead of the label one.
            NamedStyle value = new NamedStyle();
            value.CopyFrom(sharedValue);
            value.Name = ReportTools.VALUE;
            value.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            sheet.NamedStyles.Add(value);

            NamedStyle value_B = new NamedStyle();
            value_B.CopyFrom(sharedValue);
            value_B.Name = ReportTools.VALUE_B;
            value_B.Border = new LineBorder(Color.Black, 1, false, false, false, noBorderColour);
            sheet.NamedStyles.Add(value_B);

            NamedStyle value_T = new NamedStyle();
            value_T.CopyFrom(sharedValue);
            value_T.Name = ReportTools.VALUE_T;
            value_T.Border = new LineBorder(Color.Black, 1, false, false, noBorderColour, false);
            sheet.NamedStyles.Add(value_T);

            NamedStyle value_TB = new NamedStyle();
            value_TB.CopyFrom(sharedValue);
            value_TB.Name = ReportTools.VALUE_TB;
            value_TB.Border = new LineBorder(Color.Black, 1, false, false, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(value_TB);

            NamedStyle value_R = new NamedStyle();
            value_R.CopyFrom(sharedValue);
            value_R.Name = ReportTools.VALUE_R;
            value_R.Border = new LineBorder(Color.Black, 1, false, noBorderColour, false, false);
            sheet.NamedStyles.Add(value_R);

            NamedStyle value_RB = new NamedStyle();
            value_RB.CopyFrom(sharedValue);
            value_RB.Name = ReportTools.VALUE_RB;
            value_RB.Border = new LineBorder(Color.Black, 1, false, noBorderColour, false, noBorderColour);
            sheet.NamedStyles.Add(value_RB);

            NamedStyle value_RT = new NamedStyle();
            value_RT.CopyFrom(sharedValue);
            value_RT.Name = ReportTools.VALUE_RT;
            value_RT.Border = new LineBorder(Color.Black, 1, false, noBorderColour, noBorderColour, false);
            sheet.NamedStyles.Add(value_RT);

            NamedStyle value_RTB = new NamedStyle();
            value_RTB.CopyFrom(sharedValue);
            value_RTB.Name = ReportTools.VALUE_RTB;
            value_RTB.Border = new LineBorder(Color.Black, 1, false, noBorderColour, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(value_RTB);

            NamedStyle value_L = new NamedStyle();
            value_L.CopyFrom(sharedValue);
            value_L.Name = ReportTools.VALUE_L;
            value_L.Border = new LineBorder(Color.Black, 1, noBorderColour, false, false, false);
            sheet.NamedStyles.Add(value_L);

            NamedStyle value_LB = new NamedStyle();
            value_LB.CopyFrom(sharedValue);
            value_LB.Name = ReportTools.VALUE_LB;
            value_LB.Border = new LineBorder(Color.Black, 1, noBorderColour, false, false, noBorderColour);
            sheet.NamedStyles.Add(value_LB);

            NamedStyle value_LT = new NamedStyle();
            value_LT.CopyFrom(sharedValue);
            value_LT.Name = ReportTools.VALUE_LT;
            value_LT.Border = new LineBorder(Color.Black, 1, noBorderColour, false, noBorderColour, false);
            sheet.NamedStyles.Add(value_LT);

            NamedStyle value_LTB = new NamedStyle();
            value_LTB.CopyFrom(sharedValue);
            value_LTB.Name = ReportTools.VALUE_LTB;
            value_LTB.Border = new LineBorder(Color.Black, 1, noBorderColour, false, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(value_LTB);

            NamedStyle value_LR = new NamedStyle();
            value_LR.CopyFrom(sharedValue);
            value_LR.Name = ReportTools.VALUE_LR;
            value_LR.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, false, false);
            sheet.NamedStyles.Add(value_LR);

            NamedStyle value_LRB = new NamedStyle();
            value_LRB.CopyFrom(sharedValue);
            value_LRB.Name = ReportTools.VALUE_LRB;
            value_LRB.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, false, noBorderColour);
            sheet.NamedStyles.Add(value_LRB);

            NamedStyle value_LRT = new NamedStyle();
            value_LRT.CopyFrom(sharedValue);
            value_LRT.Name = ReportTools.VALUE_LRT;
            value_LRT.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, noBorderColour, false);
            sheet.NamedStyles.Add(value_LRT);

            NamedStyle value_LRTB = new NamedStyle();
            value_LRTB.CopyFrom(sharedValue);
            value_LRTB.Name = ReportTools.VALUE_LRTB;
            value_LRTB.Border = new LineBorder(Color.Black, 1, noBorderColour, noBorderColour, noBorderColour, noBorderColour);
            sheet.NamedStyles.Add(value_LRTB);

            // Unlike the other wrapping styles, VALUE_WRAPPED sets neither Border nor
            // VerticalAlignment, so both stay as copied from the value template. Only the left
            // horizontal alignment and the word-wrap cell type are added.
            NamedStyle value_wrapped = new NamedStyle();
            value_wrapped.CopyFrom(sharedValue);
            value_wrapped.Name = ReportTools.VALUE_WRAPPED;
            value_wrapped.CellType = cell_WordWrap;
            value_wrapped.HorizontalAlignment = CellHorizontalAlignment.Left;
            sheet.NamedStyles.Add(value_wrapped);

            NamedStyle value_centered_h = new NamedStyle();
            value_centered_h.CopyFrom(sharedValue);
            value_centered_h.CellType = cell_WordWrap;
            value_centered_h.Name = ReportTools.VALUE_CENTRED_H;
            value_centered_h.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            value_centered_h.HorizontalAlignment = CellHorizontalAlignment.Center;
            value_centered_h.VerticalAlignment = CellVerticalAlignment.Center;
            sheet.NamedStyles.Add(value_centered_h);

            // VALUE_CENTRED_VH differs from VALUE_CENTRED_H only in its vertical alignment, which
            // is Bottom here rather than Center.
            NamedStyle value_centered_vh = new NamedStyle();
            value_centered_vh.CopyFrom(sharedValue);
            value_centered_vh.CellType = cell_WordWrap;
            value_centered_vh.Name = ReportTools.VALUE_CENTRED_VH;
            value_centered_vh.Border = new LineBorder(Color.Black, 1, false, false, false, false);
            value_centered_vh.HorizontalAlignment = CellHorizontalAlignment.Center;
            value_centered_vh.VerticalAlignment = CellVerticalAlignment.Bottom;
            sheet.NamedStyles.Add(value_centered_vh);

            // The title styles keep the value template's white background and black text but
            // replace its font with a bold one, so fontSize_pt has no effect on them.
            NamedStyle title_report = new NamedStyle();
            title_report.CopyFrom(sharedValue);
            // The report title is fixed at 9 points bold, so it stays the same size whatever
            // fontSize_pt is passed.
            title_report.Font = new Font(FontFamily.GenericSansSerif, 9.0f, FontStyle.Bold);
            title_report.Name = ReportTools.TITLEREPORT;
            sheet.NamedStyles.Add(title_report);

            // The name and alias titles share the FONT_SIZE_TITLE_NAME size and bold style, and
            // they differ only in style name.
            NamedStyle title_name = new NamedStyle();
            title_name.CopyFrom(sharedValue);
            title_name.Font = new Font(FontFamily.GenericSansSerif, FONT_SIZE_TITLE_NAME, FontStyle.Bold);
            title_name.Name = ReportTools.TITLENAME;
            sheet.NamedStyles.Add(title_name);

            NamedStyle title_alias = new NamedStyle();
            title_alias.CopyFrom(sharedValue);
            title_alias.Font = new Font(FontFamily.GenericSansSerif, FONT_SIZE_TITLE_NAME, FontStyle.Bold);
            title_alias.Name = ReportTools.TITLEALIAS;
            sheet.NamedStyles.Add(title_alias);

            // Returns the same FpSpread that was passed in, now holding the new styles, so the
            // call can be used inline.
            return sheet;
        }

        /// <summary>
        /// This overload builds the same style set with a 7-point base font size. The title styles
        /// set their own fonts, so they come out the same either way.
        /// </summary>
        private static FpSpread CreateNamedStyles(FpSpread sheet)
        {
            return CreateNamedStyles(sheet, 7f);
        }
        #endregion NamedStyles
    }
}
