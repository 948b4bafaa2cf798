/*
 * Builds the fixed set of named cell styles that an FpSpread workbook uses for the emissions
 * sheets: locked labels and boxed labels, locked numeric displays, editable numeric cells,
 * checkboxes and hyperlink buttons. CreateNamedStyles first clears the workbook's named styles,
 * then sets up unnamed templates (hrzContRO, hrzCont, edit, editBold) and number and checkbox
 * cell-type patterns, and copies them into each style it adds by name. Two icons, loaded once into
 * static fields, become background images on pattern copies, giving each editable group a plain,
 * an "E" (lock icon) and a "CE" (lock-with-comment icon) variant. The monochrome flag replaces the
 * coloured backgrounds with white and the blue edit text with black, and the two font sizes set
 * the body font and the project title font.
 */
using System.Drawing;

using RalnoTo.Questor.SharedResources;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace RalnoTo.Questor.Domain.Emissions
{
    static class SheetStyles
    {
        /// <summary>
        /// Static initializers run once, on first use of the class, so every style built by every
        /// call shares these two Picture instances as background images.
        /// </summary>
        private static readonly Picture LockImage = LoadPictureFromResourceIcon("Locked.ico");
        private static readonly Picture LockCommentImage = 
            LoadPictureFromResourceIcon("LockedCommented.ico");

        /// <summary>
        /// Turns a 16x16 icon resource into a Picture. The using block disposes the icon as soon as
        /// ToBitmap has made a separate bitmap, so the returned Picture holds only that bitmap.
        /// </summary>
        private static Picture LoadPictureFromResourceIcon(string iconResourceId)
        {
            using (var icon = ResourceRetriever.GetIcon16x16(iconResourceId))
            {
                return new Picture(icon.ToBitmap());
            }
        }
        
        /// <summary>
        ///     Creates the named styles into the specified workbook
        /// </summary>
        public static void CreateNamedStyles(FpSpread workBook, 
            bool monochrome, float fontSize_pt, float projectTitleFontSize_pt)
        {
            // Because the collection is cleared first, calling this again, for example with a
            // different monochrome flag or font size, leaves only the styles added below rather
            // than piling new ones on top of the old.
            workBook.NamedStyles.Clear();

            // Horizontal text input 
            var hrzContRO = new NamedStyle // Horizontal text
            {
                BackColor = monochrome ? Color.White : Color.LightGray,
                ForeColor = Color.Black,
                VerticalAlignment = CellVerticalAlignment.Center,
                Locked = true,                                
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt)
            };                      

            // Horizontal text input 
            var hrzCont = new NamedStyle // Horizontal text
            {
                BackColor = Color.White,
                ForeColor = Color.Black,
                VerticalAlignment = CellVerticalAlignment.Center,
                Locked = true,                                
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt)
            };

            // meaningless cell                                             
            var filler = new NamedStyle
                         {
                             Name = "filler",
                             Locked = true,
                             VerticalAlignment = CellVerticalAlignment.Center,
                             BackColor = monochrome ? Color.White : Color.LightGoldenrodYellow
                         };
            // filler sets no Font, unlike the other named styles here, and in colour mode it
            // shares the pale yellow background with flatText.
            workBook.NamedStyles.Add(filler);       

            // Dynamic emissions info
            
            // Label
            var mod = new NamedStyle {
                                         Name = "bldBlkOnWht",                                            
                                         BackColor = Color.White,
                                         ForeColor = Color.Black,
                                         VerticalAlignment = CellVerticalAlignment.Center,
                                         Locked = true,
                                         Font = new Font(FontFamily.GenericSansSerif, fontSize_pt, System.Drawing.FontStyle.Bold)
                                     };
            workBook.NamedStyles.Add(mod);

            // Project title
            var projectName = new NamedStyle
            {
                Name = "projectName",
                BackColor = Color.White,
                ForeColor = Color.Black,
                VerticalAlignment = CellVerticalAlignment.Center,
                Locked = true,
                Font = new Font(FontFamily.GenericSansSerif, projectTitleFontSize_pt, System.Drawing.FontStyle.Bold)
            };
            // projectName is the only style that uses projectTitleFontSize_pt; every other font is
            // built from fontSize_pt.
            workBook.NamedStyles.Add(projectName);

            // flatText: for labels in "Cell Notes" and Emissions allocation factors
            var flatText = new NamedStyle
            {
                Name = "flatText",
                BackColor = monochrome ? Color.White : Color.LightGoldenrodYellow,
                ForeColor = Color.Black,
                VerticalAlignment = CellVerticalAlignment.Center,
                Locked = true,
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt, System.Drawing.FontStyle.Bold)
            };
            workBook.NamedStyles.Add(flatText);

            // labelBoxed
            var box = new NamedStyle();            
            // Each boxed label starts from a new NamedStyle filled from the locked hrzContRO
            // template, so it takes that template's grey background (white in monochrome), black
            // text and font before its name and border are set.
            box.CopyFrom(hrzContRO);
            box.Name = "labelBoxed";
            box.Border = new LineBorder(Color.Black, 1,
                true, true, true, true); // bottom left top right thickness param may also be set
            workBook.NamedStyles.Add(box);
            
            // labelBoxedLeft differs from labelBoxed only in its third border flag, which is
            // false.
            box = new NamedStyle();                        
            box.CopyFrom(hrzContRO);
            box.Name = "labelBoxedLeft";
            box.Border = new LineBorder(Color.Black, 1,
                true, true, false, true); // bottom left top right thickness param may also be set
            workBook.NamedStyles.Add(box);
            
            // labelBoxedRight differs from labelBoxed only in its first border flag, which is
            // false.
            box = new NamedStyle();                                    
            box.CopyFrom(hrzContRO);
            box.Name = "labelBoxedRight";
            box.Border = new LineBorder(Color.Black, 1,
                false, true, true, true); // bottom left top right thickness param may also be set
            workBook.NamedStyles.Add(box);
            
            box = new NamedStyle();                                    
            box.CopyFrom(hrzContRO);
            box.Name = "labelBoxedCentered";
            // labelBoxedCentered is the only boxed label with centred horizontal alignment; its
            // borders match labelBoxed.
            box.HorizontalAlignment = CellHorizontalAlignment.Center;
            box.Border = new LineBorder(Color.Black, 1,
                true, true, true, true); // bottom left top right thickness param may also be set
            workBook.NamedStyles.Add(box);

            // Numeric and Editable cells
            var numpat = new NumberCellType() { DecimalPlaces = 0, ShowSeparator = true, MaximumValue = 1e6, MinimumValue = 0 };
            // Together with numpat above, these patterns set the numeric limits used by every
            // number style: numpat allows whole numbers from 0 to 1,000,000, num2pat two decimals
            // from 0 to 1,000, and num2patM two decimals from 0 to 10,000. For example, 1,500.25
            // fits the 10K patterns but is above num2pat's maximum.
            var num2pat = new NumberCellType() { DecimalPlaces = 2, ShowSeparator = true, MaximumValue = 1e3, MinimumValue = 0 };
            var num2patM = new NumberCellType() { DecimalPlaces = 2, ShowSeparator = true, MaximumValue = 1e4, MinimumValue = 0 };

            // numbers in columns
            var hrzContNum = new NamedStyle();
            // The "No" styles are locked display cells built on the white hrzCont template. Each
            // one gets its own NumberCellType built from a pattern rather than the pattern object
            // itself.
            hrzContNum.CopyFrom(hrzCont);
            hrzContNum.Name = "No0dp";
            hrzContNum.CellType = new NumberCellType(numpat);
            hrzContNum.Border =
                new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(hrzContNum);

            hrzContNum = new NamedStyle();
            hrzContNum.CopyFrom(hrzCont);
            hrzContNum.Name = "No2dp";
            hrzContNum.CellType = new NumberCellType(num2pat);
            hrzContNum.Border =
                new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(hrzContNum);

            hrzContNum = new NamedStyle();
            hrzContNum.CopyFrom(hrzCont);
            hrzContNum.Name = "No10KMax2dp";
            hrzContNum.CellType = new NumberCellType(num2patM);
            hrzContNum.Border =
                new LineBorder(Color.Black, 1, true, true, true, true);
            hrzContNum.Border =
                new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(hrzContNum);

            // ValueText is bordered, white and locked like the No styles, but it sets no cell
            // type, so it carries no decimal places or range limits.
            var flatTextNumeric = new NamedStyle
            {
                Name = "ValueText",
                BackColor = Color.White,
                ForeColor = Color.Black,
                VerticalAlignment = CellVerticalAlignment.Center,
                Locked = true,
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt),
                Border = new LineBorder(Color.Black, 1, true, true, true, true)
            };
            workBook.NamedStyles.Add(flatTextNumeric);
            
            // RO numbers in columns                                              
            // - Can be marked with a LockImage or commented

            var numpatRO = new NumberCellType() { DecimalPlaces = numpat.DecimalPlaces, ShowSeparator = numpat.ShowSeparator,
                 MaximumValue = numpat.MaximumValue, MinimumValue = numpat.MinimumValue};
            // numpatRO repeats only numpat's four settings, field by field, and then adds the lock
            // icon. A setting later added to numpat has to be copied here, and into the other RO
            // patterns, for the E and CE variants to match their plain style.
            numpatRO.BackgroundImage = LockImage;
            var cmtnumpatRO = new NumberCellType() { DecimalPlaces = numpat.DecimalPlaces, ShowSeparator = numpat.ShowSeparator,
                 MaximumValue = numpat.MaximumValue, MinimumValue = numpat.MinimumValue};
            // The comment variant holds the same four settings but uses the lock-with-comment
            // icon.
            cmtnumpatRO.BackgroundImage = LockCommentImage;

            var num2patRO = new NumberCellType() { DecimalPlaces = num2pat.DecimalPlaces, ShowSeparator = num2pat.ShowSeparator,
                 MaximumValue = num2pat.MaximumValue, MinimumValue = num2pat.MinimumValue};
            // Same pairing for the two-decimal, 0 to 1,000 pattern.
            num2patRO.BackgroundImage = LockImage;
            var cmtnum2patRO = new NumberCellType() { DecimalPlaces = num2pat.DecimalPlaces, ShowSeparator = num2pat.ShowSeparator,
                 MaximumValue = num2pat.MaximumValue, MinimumValue = num2pat.MinimumValue};
            cmtnum2patRO.BackgroundImage = LockCommentImage;

            var num2patMRO = new NumberCellType() { DecimalPlaces = num2patM.DecimalPlaces, ShowSeparator = num2patM.ShowSeparator,
                 MaximumValue = num2patM.MaximumValue, MinimumValue = num2patM.MinimumValue};
            // Same pairing for the two-decimal, 0 to 10,000 pattern.
            num2patMRO.BackgroundImage = LockImage;
            var cmtnum2patMRO = new NumberCellType() { DecimalPlaces = num2patM.DecimalPlaces, ShowSeparator = num2patM.ShowSeparator,
                 MaximumValue = num2patM.MaximumValue, MinimumValue = num2patM.MinimumValue};
            cmtnum2patMRO.BackgroundImage = LockCommentImage;
            
            // The three checkbox patterns are all two-state with no caption text; they differ only
            // in background image (none, lock icon, lock-with-comment icon).
            var toggleCheckbox = new CheckBoxCellType
            {
                ThreeState = false,
                TextTrue = null,
                TextFalse = null
            };
            // Checkbox is Non editable and marked with a LockImage
            var toggleCheckboxRO = new CheckBoxCellType
            {
                ThreeState = false,
                BackgroundImage = LockImage,
                TextTrue = null,
                TextFalse = null
            };
            // Checkbox is Non editable and marked with a LockCommentImage
            var toggleCheckboxROc = new CheckBoxCellType
            {
                ThreeState = false,
                BackgroundImage = LockCommentImage,
                TextTrue = null,
                TextFalse = null
            };

            // Editable styles
            var edtBlue = monochrome ? Color.Black : Color.Blue;
            // edit and editBold are unnamed templates for the editable styles. Plain styles copy
            // edit, and the icon-marked E and CE styles copy editBold, so those differ from their
            // plain style by a bold font as well as by the image on their cell type.
            var edit = new NamedStyle // Horizontal text
            {
                BackColor = Color.White,
                ForeColor = edtBlue,
                VerticalAlignment = CellVerticalAlignment.Center,
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt)
            };
            var editBold = new NamedStyle // Horizontal text
            {
                BackColor = Color.White,
                ForeColor = edtBlue,
                VerticalAlignment = CellVerticalAlignment.Center,
                Font = new Font(FontFamily.GenericSansSerif, fontSize_pt, System.Drawing.FontStyle.Bold)
            };

            var editNumeric = new NamedStyle();
            editNumeric.CopyFrom(edit);
            editNumeric.Name = "EdtValue0dp";
            editNumeric.CellType = new NumberCellType(numpat);
            // Every Edt style sets Locked to false, the E and CE variants included, and each draws
            // the same full black border.
            editNumeric.Locked = false;
            editNumeric.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumeric);

            var editNumericRO = new NamedStyle();
            editNumericRO.CopyFrom(editBold);
            // Suffix E pairs the bold template with the lock-icon pattern, and CE (next) pairs it
            // with the lock-with-comment pattern; all other settings match EdtValue0dp.
            editNumericRO.Name = "EdtValue0dpE";
            editNumericRO.CellType = new NumberCellType(numpatRO);
            editNumericRO.Locked = false;
            editNumericRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumericRO);

            var editNumericComment = new NamedStyle();
            editNumericComment.CopyFrom(editBold);
            editNumericComment.Name = "EdtValue0dpCE";
            editNumericComment.CellType = new NumberCellType(cmtnumpatRO);
            editNumericComment.Locked = false;
            editNumericComment.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumericComment);

            var editLNumeric = new NamedStyle();
            editLNumeric.CopyFrom(edit);
            editLNumeric.Name = "EdtLargeValue0dp";
            // numpatM copies numpat and raises only the maximum to 1e8, so, for example,
            // 50,000,000 is accepted in EdtLargeValue0dp but is above EdtValue0dp's 1,000,000
            // limit. The copy is then copied again into the style's own cell type.
            var numpatM = new NumberCellType(numpat) { MaximumValue = 1e8 };
            editLNumeric.CellType = new NumberCellType(numpatM);
            editLNumeric.Locked = false;
            editLNumeric.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editLNumeric);

            var editLNumericRO = new NamedStyle();
            editLNumericRO.CopyFrom(editBold);
            editLNumericRO.Name = "EdtLargeValue0dpE";
            // The E variant starts from numpatRO rather than numpat, so the lock-icon pattern is
            // its base before its maximum is raised to 1e8.
            var numpatMRO = new NumberCellType(numpatRO) { MaximumValue = 1e8 };
            editLNumericRO.CellType = new NumberCellType(numpatMRO);
            editLNumericRO.Locked = false;
            editLNumericRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editLNumericRO);

            var editLNumericComment = new NamedStyle();
            editLNumericComment.CopyFrom(editBold);
            editLNumericComment.Name = "EdtLargeValue0dpCE";
            // Likewise the CE large-value pattern starts from the lock-with-comment pattern before
            // taking the 1e8 maximum.
            var numpatMRO_c = new NumberCellType(cmtnumpatRO) { MaximumValue = 1e8 };
            editLNumericComment.CellType = new NumberCellType(numpatMRO_c);
            editLNumericComment.Locked = false;
            editLNumericComment.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editLNumericComment);
            
            // The pattern's range is 0 to 1,000 with two decimals. Locked is set explicitly, as
            // the edit template leaves it unset.
            var editNumeric2dp = new NamedStyle();
            editNumeric2dp.CopyFrom(edit);
            editNumeric2dp.Name = "EdtValue2dp";
            editNumeric2dp.CellType = new NumberCellType(num2pat);
            editNumeric2dp.Locked = false;
            editNumeric2dp.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumeric2dp);

            // The two-decimal group follows the same plain, E and CE layout as the whole-number
            // group, using the num2pat family with its 0 to 1,000 range.
            var editNumeric2dpRO = new NamedStyle();
            editNumeric2dpRO.CopyFrom(editBold);
            editNumeric2dpRO.Name = "EdtValue2dpE";
            editNumeric2dpRO.CellType = new NumberCellType(num2patRO);
            editNumeric2dpRO.Locked = false;
            editNumeric2dpRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumeric2dpRO);

            var editNumericComment2dpRO = new NamedStyle();
            editNumericComment2dpRO.CopyFrom(editBold);
            editNumericComment2dpRO.Name = "EdtValue2dpCE";
            editNumericComment2dpRO.CellType = new NumberCellType(cmtnum2patRO);
            editNumericComment2dpRO.Locked = false;
            editNumericComment2dpRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumericComment2dpRO);

            // Locked is set explicitly, as the edit template leaves it unset.
            var editNumeric1_2dp = new NamedStyle();
            editNumeric1_2dp.CopyFrom(edit);
            // The 10K group repeats the same three-way layout with the num2patM family, allowing
            // two decimals from 0 to 10,000.
            editNumeric1_2dp.Name = "EdtValue10KMax2dp";
            editNumeric1_2dp.CellType = new NumberCellType(num2patM);
            editNumeric1_2dp.Locked = false;
            editNumeric1_2dp.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumeric1_2dp);

            var editNumeric1_2dpRO = new NamedStyle();
            editNumeric1_2dpRO.CopyFrom(editBold);
            editNumeric1_2dpRO.Name = "EdtValue10KMax2dpE";
            editNumeric1_2dpRO.CellType = new NumberCellType(num2patMRO);
            editNumeric1_2dpRO.Locked = false;
            editNumeric1_2dpRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumeric1_2dpRO);

            var editNumericComment1_2dpRO = new NamedStyle();
            editNumericComment1_2dpRO.CopyFrom(editBold);
            editNumericComment1_2dpRO.Name = "EdtValue10KMax2dpCE";
            editNumericComment1_2dpRO.CellType = new NumberCellType(cmtnum2patMRO);
            editNumericComment1_2dpRO.Locked = false;
            editNumericComment1_2dpRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editNumericComment1_2dpRO);
            
            var editToggle = new NamedStyle();
            editToggle.CopyFrom(edit);
            // The checkbox styles copy the edit templates but then swap the white background for
            // grey (white in monochrome) and centre the box horizontally.
            editToggle.BackColor = monochrome ? Color.White : Color.LightGray;
            editToggle.Name = "EdCheckbox";
            editToggle.CellType = new CheckBoxCellType(toggleCheckbox);
            editToggle.HorizontalAlignment = CellHorizontalAlignment.Center;
            editToggle.Locked = false;
            editToggle.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editToggle);

            // EdCheckboxE and EdCheckboxCE start from the bold template and differ from EdCheckbox
            // only in the icon on their checkbox cell type.
            var editToggleRO = new NamedStyle();
            editToggleRO.CopyFrom(editBold);
            editToggleRO.BackColor = monochrome ? Color.White : Color.LightGray;
            editToggleRO.Name = "EdCheckboxE";
            editToggleRO.CellType = new CheckBoxCellType(toggleCheckboxRO);
            editToggleRO.HorizontalAlignment = CellHorizontalAlignment.Center;
            editToggleRO.Locked = false;
            editToggleRO.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editToggleRO);

            var editToggleROc = new NamedStyle();
            editToggleROc.CopyFrom(editBold);
            editToggleROc.BackColor = monochrome ? Color.White : Color.LightGray;
            editToggleROc.Name = "EdCheckboxCE";
            editToggleROc.CellType = new CheckBoxCellType(toggleCheckboxROc);
            editToggleROc.HorizontalAlignment = CellHorizontalAlignment.Center;
            editToggleROc.Locked = false;
            editToggleROc.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            workBook.NamedStyles.Add(editToggleROc);

            //Hyperlink button styles
            CreateHyperlinkButtonStyle(workBook, monochrome, "btnProdAndSurfaceProc", 
                "Production and surface processing", fontSize_pt, false);
            CreateHyperlinkButtonStyle(workBook, monochrome, "btnThirdPartyPower", 
                "Third party power", fontSize_pt, false);
            CreateHyperlinkButtonStyle(workBook, monochrome, "btnMaintenance", 
                "Maintenance", fontSize_pt, false);
            // Emissions factors is the only button created with boxed set to true; the other three
            // pass false, so their borders differ in the first and third flags.
            CreateHyperlinkButtonStyle(workBook, monochrome, "btnEmissionsFactors", 
                "Emissions factors", fontSize_pt, true);            
        }
        
        /// <summary>
        /// Create a style name for hyperlink type cell
        /// </summary>
        private static void CreateHyperlinkButtonStyle(FpSpread workBook, bool monochrome, 
            string styleName, string styleText, float fontSize_pt, bool boxed)                    
        {
            // Builds one hyperlink-button style under the given name. The second and fourth border
            // flags are always true, while the first and third follow the boxed argument, so boxed
            // buttons get all four borders. Like the edit templates, this style leaves Locked
            // unset.
            var styleProdAndSurfaceProc = new NamedStyle (styleName)
                {
                    ForeColor = Color.Black,
                    BackColor = monochrome ? Color.White : Color.LightGray,
                    VerticalAlignment = CellVerticalAlignment.Center,
                    Font = new Font(FontFamily.GenericSansSerif, fontSize_pt),
                    Border =
                        new LineBorder(Color.Black, 1, boxed, true, boxed, true)
                    // bottom left top right thickness param may also be set
                };
            // styleText becomes the Text of the style's own HyperLinkCellType, so every cell given
            // this style shows the same caption.
            styleProdAndSurfaceProc.CellType = new HyperLinkCellType { Text = styleText };
            workBook.NamedStyles.Add(styleProdAndSurfaceProc);
        }
    }
}
