/*
 * Expands and trims spreadsheet report templates so they match the data being reported. Each
 * method finds a marker string in a known column, and then either grows the marker row into one
 * row per item or removes the section's rows when there are no items. Growing a section copies
 * each row from the one above it (cell type, value, note, alignment and style) and rewrites the
 * component reference held in the copied note, so that each row binds to its own item. Project
 * costs, onshore pipeline stations, wellpad groups and bridge link flowlines are handled this way.
 * Several captions and value bindings are also set from a component's properties. Wellpad sections
 * are processed in a fixed order: each search starts where the previous section ended, and
 * page-break state is passed along by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    internal static partial class ReportTools
    {
        /// <summary>
        /// Rewrites cell notes in the given block of rows, changing every occurrence of one item
        /// name to another by plain substring replacement, and leaves notes without the name
        /// unchanged.
        /// </summary>
        private static void ReplaceReportTableItemNames(SheetView sheet, int FirstRow, int otherRowsCount, string previousItemName, string thisItemName)
        {
            for (int row = FirstRow; row < FirstRow + otherRowsCount; row++)
            {
                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    string cellNote = sheet.Cells[row, col].Note;
                    // Null notes are skipped, so cells with no binding markup are never touched.
                    if (cellNote != null && cellNote.Contains(previousItemName))
                        sheet.Cells[row, col].Note = cellNote.Replace(previousItemName, thisItemName);
                }
            }

        }

        #region
        /// <summary>
        /// Sizes the pre-sanction and post-sanction tables to the number of enabled cost items. A
        /// section with no enabled items loses its marker row and the four rows above it; otherwise
        /// its marker row is grown into one row per enabled item.
        /// </summary>
        private static void ResizeProjectCostsReport(FarPoint.Win.Spread.SheetView sheet, Domain.Component.ProjectCosts.ProjectCosts projectCosts)
        {
            // Disabled items are left out both when counting rows and when cloning, so the two
            // stay in step.
            int countPreSancCosts = projectCosts.PreSanctionCosts.Count(i => i.Enabled);
            int countPostSancCosts = projectCosts.PostSanctionCosts.Count(i => i.Enabled);

            // The search starts at row 4 and looks in column 1. It replaces the marker with "1"
            // and inserts count - 1 rows below it, so the rows exist before cloning fills them.
            int firstSection = FindFirstProjectCostsSection(sheet, "@@PRESANCTIONCOSTS@@", countPreSancCosts, 4, "1");
            // For a zero count the search still runs and no rows are inserted. The five rows from
            // marker - 4 through the marker row are then deleted, for example rows 10 to 14 when
            // the marker sits in row 14.
            if (countPreSancCosts == 0)
                sheet.RemoveRows(firstSection - 4, 5);
            else if (firstSection > 0)
                CloneProjectCostsRows(sheet, firstSection, projectCosts.PreSanctionCosts.Where(i => i.Enabled).ToList(), "ProjectCosts.PreSanctionCosts.");

            // Searching again from row 4 is safe after the first section has grown or shrunk,
            // because this looks for a different marker.
            firstSection = FindFirstProjectCostsSection(sheet, "@@POSTSANCTIONCOSTS@@", countPostSancCosts, 4, "1");
            if (countPostSancCosts == 0)
                sheet.RemoveRows(firstSection - 4, 5);
            else if (firstSection > 0)
                CloneProjectCostsRows(sheet, firstSection, projectCosts.PostSanctionCosts.Where(i => i.Enabled).ToList(), "ProjectCosts.PostSanctionCosts.");
        }

        /// <summary>
        /// Fills rows firstRow to firstRow + count - 1, which must already exist. Notes use the
        /// alias followed by an item id, and the template row uses id 0. The first row's 0 becomes
        /// the first item's id. Each later row copies the row above and swaps the previous id for
        /// its own. With ids 7 and 12, "…PreSanctionCosts.0" becomes ".7" in the first row and
        /// ".12" in the second.
        /// </summary>
        private static void CloneProjectCostsRows(SheetView sheet, int firstRow, IList<Domain.Component.ProjectCosts.ProjectCostItem> collection, string componentAlias)
        {
            int firstItemCount = 1;
            // Reading collection[0] needs a non-empty list; the caller only clones when the
            // enabled count is above zero.
            int previousItemId = collection[0].Id;
            // Overwrites the "1" that the section search put in place of the marker.
            sheet.Cells[firstRow, 1].Value = collection[0].Name;

            // update the first item source references
            for (int colTemp = 0; colTemp < sheet.ColumnCount; colTemp++)
            {
                Cell cell = sheet.Cells[firstRow, colTemp];
                if (cell.Note != null)
                    cell.Note = cell.Note.Replace(componentAlias + "0", componentAlias + previousItemId.ToString());
            }

            // Add and update all other rows
            for (int indx = firstRow + 1; indx < firstRow + collection.Count; indx++)
            {
                // firstItemCount is the index of the item for the row being written; it starts at
                // 1 because index 0 went into the first row.
                Domain.Component.ProjectCosts.ProjectCostItem wellpad = collection[firstItemCount];
                sheet.Rows[indx].Height = sheet.Rows[indx - 1].Height;

                for (int col = 0; col < sheet.ColumnCount; col++)
                {
                    Cell cell = sheet.Cells[indx, col];
                    Cell prevCell = sheet.Cells[indx - 1, col];

                    cell.CellType = prevCell.CellType;
                    cell.Value = prevCell.Value;
                    cell.Note = prevCell.Note;
                    // The copied note still carries the previous row's id, so replacing that id
                    // moves the binding on to this item.
                    if (cell.Note != null)
                        cell.Note = cell.Note.Replace(componentAlias + previousItemId.ToString(), componentAlias + wellpad.Id.ToString());
                    cell.HorizontalAlignment = prevCell.HorizontalAlignment;
                    cell.StyleName = prevCell.StyleName;
                }

                previousItemId = wellpad.Id;
                firstItemCount++;
            }
        }

        /// <summary>
        /// Deletes the section's header rows together with its first detail row, as one range from
        /// FirstRowOfSectionDetails - NumberOfSectionHeaderRows up to FirstRowOfSectionDetails.
        /// </summary>
        private static void HideStationSectionDetails(int FirstRowOfSectionDetails, int NumberOfSectionHeaderRows, SheetView sheet)
        {
            sheet.Rows[FirstRowOfSectionDetails - NumberOfSectionHeaderRows, FirstRowOfSectionDetails].Remove();

        }

        /// <summary>
        /// Fills one row per station, starting at FirstSectionRow. These rows must already exist;
        /// none are inserted. Only the first row's column 0 is set from the component named "1".
        /// Each later row copies the row above and advances "this.N" to "this.N+1" in its notes. On
        /// return, Row is the row after the last one filled.
        /// </summary>
        private static void FillStationMainDetails(int FirstSectionRow, int stationCount, Domain.Component.PipelineOnshore onshorePipeline, FarPoint.Win.Spread.SheetView sheet, ref int Row)
        {
            int stationCountTemp = 1;
            // Stations are looked up by name, using their 1-based number as text.
            sheet.Cells[FirstSectionRow, 0].Value = onshorePipeline.SubProject.FindComponentByName(stationCountTemp.ToString()).Alias;
            Row = FirstSectionRow + 1;
            // With stationCount 3 this writes rows F+1 and F+2, whose notes refer to "this.2" and
            // "this.3", and Row ends at F+3.
            while (Row < FirstSectionRow + stationCount)
            {
                sheet.Rows[Row].Height = sheet.Rows[Row - 1].Height;
                for (int colTemp = 0; colTemp < sheet.ColumnCount; colTemp++)
                {
                    Cell newCell = sheet.Cells[Row, colTemp];
                    Cell oldCell = sheet.Cells[Row - 1, colTemp];
                    newCell.CellType = oldCell.CellType;
                    newCell.Value = oldCell.Value;
                    newCell.Note = oldCell.Note;
                    newCell.ColumnSpan = oldCell.ColumnSpan;
                    // stationCountTemp is the station number of the row being copied from, so each
                    // copy moves on by one.
                    if (newCell.Note != null)
                        newCell.Note = newCell.Note.Replace("this." + stationCountTemp.ToString(), "this." + (stationCountTemp + 1).ToString());
                    newCell.HorizontalAlignment = oldCell.HorizontalAlignment;
                    newCell.StyleName = oldCell.StyleName;
                }
                stationCountTemp++;
                Row++;
            }
        }

        /// <summary>
        /// Like the main details, but only active stations get a row. Components are visited by
        /// name "1", "2" and so on, and Row advances only when a station is written. The loop
        /// therefore ends only after stationCount active stations have been placed. With station 2
        /// inactive and a count of 2, rows F and F+1 bind to "this.1" and "this.3".
        /// </summary>
        private static void FillStationServiceDetails(int FirstSectionRow, int stationCount, Domain.Component.PipelineOnshore onshorePipeline, FarPoint.Win.Spread.SheetView sheet, ref int Row)
        {
            int stationCountTemp = 1;
            // Does nothing, and leaves Row unchanged, when there are no stations or the section
            // row is not positive.
            if (stationCount > 0 && FirstSectionRow > 0)
            {
                int CompCounter = 1;
                Row = FirstSectionRow;
                while (Row < FirstSectionRow + stationCount)
                {
                    // The component found under each number is cast to a station, so each number
                    // visited must name one.
                    if (((Domain.Component.PipelineOnshoreStation)onshorePipeline.SubProject.FindComponentByName(CompCounter.ToString())).IsActive)
                    {
                        sheet.Rows[Row].Height = sheet.Rows[Row - 1].Height;
                        for (int colTemp = 0; colTemp < sheet.ColumnCount; colTemp++)
                        {
                            Cell newCell = sheet.Cells[Row, colTemp];
                            Cell oldCell = sheet.Cells[Row - 1, colTemp];
                            // The first row is its own source: its template note "this.1" is
                            // rewritten in place to the first active station's number.
                            if (Row == FirstSectionRow)
                                oldCell = sheet.Cells[Row, colTemp];

                            newCell.CellType = oldCell.CellType;
                            newCell.Value = oldCell.Value;
                            newCell.Note = oldCell.Note;
                            newCell.ColumnSpan = oldCell.ColumnSpan;

                            if (newCell.Note != null)
                                newCell.Note = newCell.Note.Replace("this." + stationCountTemp.ToString(), "this." + CompCounter.ToString());
                            newCell.HorizontalAlignment = oldCell.HorizontalAlignment;
                            newCell.StyleName = oldCell.StyleName;
                            // A cell with no style gets one from its note: FILLER only for an
                            // empty-string note, and VALUE_CENTRED_H for any other note, including
                            // null.
                            if (newCell.StyleName == "")
                            {
                                if (newCell.Note == "")
                                    newCell.StyleName = FILLER;
                                else
                                    newCell.StyleName = VALUE_CENTRED_H;
                            }
                        }
                        // Records the station number just written, because the next copied note
                        // will contain "this." followed by it.
                        stationCountTemp = CompCounter;
                    }
                    else
                    {
                        // Undoes the Row++ below, so the same row is tried again with the next
                        // component.
                        Row--;
                    }
                    CompCounter++;
                    Row++;
                }
            }
        }

        /// <summary>
        /// Looks for the section marker in column 0, starting at the given row.
        /// </summary>
        private static int FindFirstRowOfPipelineOnshoreSection(SheetView sheet, string sheetSectionName, int componentCount, int row)
        {
            return FindFirstRowOfNamedSection(sheet, sheetSectionName, componentCount, row, 0);
        }

        /// <summary>
        /// Scans column 1 downward from Row for SectionName. When it finds it, it replaces the
        /// marker with FirstComponentName and inserts RequiredDataRows - 1 rows after it, then
        /// returns that row. It returns -1 when the scan runs past the last row. 0 serves as the
        /// "still searching" value.
        /// </summary>
        private static int FindFirstProjectCostsSection(SheetView sheet, string SectionName, int RequiredDataRows, int Row, string FirstComponentName)
        {
            int firstRow = 0;
            while (firstRow == 0)
            {
                if (sheet.Cells[Row, 1].Text.Equals(SectionName))
                {
                    sheet.Cells[Row, 1].Text = FirstComponentName;
                    // Inserting directly below the marker pushes the rest of the template down, so
                    // later sections shift but stay intact.
                    if (RequiredDataRows > 1)
                        sheet.AddRows(Row + 1, RequiredDataRows - 1);
                    firstRow = Row;
                }
                Row++;
                if (Row >= sheet.RowCount)
                    firstRow = -1;
            }
            return firstRow;
        }

        private static void SetTemperatureCaption(FarPoint.Win.Spread.SheetView sheet, Domain.Component.QFieldDevComponent qfdc)
        {
            int row = 0;
            int TemperatureCaptionRow = 0;
            // Zero means "still searching" and -1 means "ran past the last row"; the same scan
            // appears in the other caption setters.
            while (TemperatureCaptionRow == 0)
            {
                if (sheet.Cells[row, 0].Text.Equals("@@TEMPERATURE@@"))
                {
                    TemperatureCaptionRow = row;
                }
                row++;
                if (row >= sheet.RowCount)
                    TemperatureCaptionRow = -1;
            }

            if (TemperatureCaptionRow != -1)
                sheet.Cells[TemperatureCaptionRow, 0].Text = Domain.Component.PipeSize.PipelineSizing.TemperatureDescriptionString_En(qfdc);
        }

        private static void SetBuckleArrestors(FarPoint.Win.Spread.SheetView sheet, Domain.Component.QFieldDevComponent qfdc)
        {
            int row = 0;
            int BuckleArrestorsRow = 0;
            while (BuckleArrestorsRow == 0)
            {
                if (sheet.Cells[row, 2].Text.Equals("@@BUCKLEARRESTORS@@"))
                {
                    BuckleArrestorsRow = row;
                }
                row++;
                if (row >= sheet.RowCount)
                    BuckleArrestorsRow = -1;
            }

            if (BuckleArrestorsRow != -1)
            {
                // show as a "-" if Izoflex insulation is used
                bool quoteUsingDefaultInsulation = InsulationHandler.IsIzoflexInsulation((InsulationSpecificType)((IQTechnicalEngine)qfdc).Properties["InsulationSpecificType"].ToInt());
                // The note is replaced along with the text, so no property binding remains and
                // only the left, right and bottom borders are kept.
                if (quoteUsingDefaultInsulation)
                {
                    Cell qCell = sheet.Cells[BuckleArrestorsRow, 2];
                    qCell.Text = "-";
                    qCell.Note = "<CellValue Border=\"brl\" />";
                }
            }

        }

        //Show Corrosion Allowance or Cladding thickness on PDS report
        private static void SetCorrosionAllowanceOrCladdingThickness(FarPoint.Win.Spread.SheetView sheet, Domain.Component.QFieldDevComponent qfdc)
        {
            // Scans column 0 from the top, with 0 meaning "still searching" and -1 meaning "not
            // found".
            int row = 0;

            //finding the row position for "@@CORROSIONORCLADDING@@"
            int value = 0;
            while (value == 0)
            {
                if (sheet.Cells[row, 0].Text.Equals("@@CORROSIONORCLADDING@@"))
                {
                    value = row;
                }
                row++;
                if (row >= sheet.RowCount)
                    value = -1;
            }

            // Column 0 gets the caption and column 2 gets a binding note, so the label and the
            // bound property always match.
            if (value != -1)
            {
                //check selected material is Clad or not
                if (((Domain.Component.PipeSize.Material)((IQTechnicalEngine)qfdc).Properties["Material"].ToInt()).IsClad()) //if Clad
                {
                    //showing caption for Cladding thickness and its value
                    sheet.Cells[value, 0].Text = "Cladding thickness";
                    // The note binds the cell to this component's CladdingThickness, with "-" as
                    // its default.
                    sheet.Cells[value, 2].Note = "<CellValue Border=\"lr\" Type=\"Number\" Component=\"this\" QValue=\"CladdingThickness\" Default=\"-\" SF=\"3\" />";
                }
                else  //if not Clad
                {
                    //show "Corrosion Allowance" caption and its value 
                    sheet.Cells[value, 0].Text = "Corrosion allowance";
                    sheet.Cells[value, 2].Note = "<CellValue Border=\"lr\" Type=\"Number\" Component=\"this\" QValue=\"CorrosionAllowance\" Default=\"-\" SF=\"3\" />";
                }
            }
        }

        private static void SetInsulationThicknessCaption(FarPoint.Win.Spread.SheetView sheet)
        {
            int row = 0;
            int InsulationThicknessRow = 0;

            //finding the row position for "@@INSULATEPIPELINE@@"
            while (InsulationThicknessRow == 0)
            {
                if (sheet.Cells[row, 0].Text.Equals("@@INSULATEPIPELINE@@"))
                {
                    InsulationThicknessRow = row;
                }
                row++;
                if (row >= sheet.RowCount)
                    InsulationThicknessRow = -1;
            }
            if (InsulationThicknessRow != -1)
            {
                // The caption shows the heat transfer coefficient's default unit alone, whatever
                // insulation the component uses.
                string unit = UnitHandler.DefaultUnitAbbreviation(QUnitCategoryID.HeatTransferCoefficient);
                // For example, if the default abbreviation were "W/m2K" the caption would read
                // "Insulate pipeline (U=W/m2K)".
                sheet.Cells[InsulationThicknessRow, 0].Text = string.Format("Insulate pipeline (U={0})", unit);
            }
        }

        private static void SetHeatTransferCoefficientUnit(FarPoint.Win.Spread.SheetView sheet)
        {
            int row = 0;
            int value = 0;
            while (value == 0)
            {
                if (sheet.Cells[row, 10].Text.Equals("@@HEATTRANSFERCOEFFICIENTUNIT@@"))
                {
                    value = row;
                }
                row++;
                if (row >= sheet.RowCount)
                    value = -1;
            }

            if (value != -1)
            {
                sheet.Cells[value, 10].Text = UnitHandler.DefaultUnitAbbreviation(QUnitCategoryID.HeatTransferCoefficient);
            }
        }

        /// <summary>
        /// Fills the production block of a wellpad group report, then expands each wellpad section
        /// in template order. Each section's search starts at the row returned by the previous one,
        /// so the sections must appear in the template in this order. Page breaks are placed at
        /// section ends, about every 70 rows.
        /// </summary>
        private static void ResizeWellpadGroupReport(SheetView sheet, Domain.Component.WellpadGroup wellpadGroup)
        {
            int col = 0; // column of all productions
            // MainProduct picks which set of production rows is filled; the two branches write
            // different properties.
            bool gas = wellpadGroup.Adapter.MainProduct;

            // show production details
            var precision = new QPrecision(QPrecisionType.SignificantFigures, 3);
            int productionRow = 0;
            int productionCol = 0;
            // The "Production" label sets the first row written below, and a template without it
            // in rows 7 to 15 stops the report with an ArgumentException.
            if (sheet.FpSpread.Search(
                sheet.FpSpread.Sheets.IndexOf(sheet), "Production", false, true, false, false, 7, 1, 15, 1, ref productionRow, ref productionCol) == null)
                throw new ArgumentException("The text 'Production' not found in rows 7 to 15 in the wellpad report template");

            IQTechnicalEngine engine = wellpadGroup;
            // Five rows are used: natural, pumped and gas lift, two skipped rows, then the gas
            // lift rate. Counts go in column 2, values in column 3 and unit abbreviations in
            // column 4. Each value is rounded to 3 significant figures in its property's own unit.
            if (gas)
            {
                var wellCount = engine.Properties["WellCount_ProductionNatural"];
                var flow = engine.Properties["WellFlow_LiquidProductionNatural"];
                var unit = flow.QUnit;
                sheet.Cells[productionRow, col + 2].Text = wellCount.ToInt().ToString();
                sheet.Cells[productionRow, col + 3].Text = flow.ToDouble(precision, unit.ID).ToString();
                sheet.Cells[productionRow, col + 4].Text = unit.Abbr;
                productionRow++;

                wellCount = engine.Properties["WellCount_ProductionPumped"];
                flow = engine.Properties["WellFlow_LiquidProductionPumped"];
                unit = flow.QUnit;
                sheet.Cells[productionRow, col + 2].Text = wellCount.ToInt().ToString();
                sheet.Cells[productionRow, col + 3].Text = flow.ToDouble(precision, unit.ID).ToString();
                sheet.Cells[productionRow, col + 4].Text = unit.Abbr;
                productionRow++;

                wellCount = engine.Properties["WellCount_ProductionGasLift"];
                flow = engine.Properties["WellFlow_LiquidProductionGasLift"];
                unit = flow.QUnit;
                sheet.Cells[productionRow, col + 2].Text = wellCount.ToInt().ToString();
                sheet.Cells[productionRow, col + 3].Text = flow.ToDouble(precision, unit.ID).ToString();
                sheet.Cells[productionRow, col + 4].Text = unit.Abbr;
                // Moves past the two rows between the gas lift line and the gas lift rate row.
                productionRow += 3;

                var glr = engine.Properties["GasLiftRate"];
                unit = glr.QUnit;
                sheet.Cells[productionRow, col + 3].Text = glr.ToDouble(precision, unit.ID).ToString();
                sheet.Cells[productionRow, col + 4].Text = unit.Abbr;
            }
            else
            {
                // Only the natural line has data here. The pumped and gas lift rows get centred
                // dashes in columns 2 and 4, the rate row gets one in column 4, and column 3 is
                // left as the template has it.
                var wellCount = engine.Properties["WellCount_ProductionNatural"];
                var flow = engine.Properties["WellFlow_GasProductionNatural"];
                var unit = flow.QUnit;
                sheet.Cells[productionRow, col + 2].Text = wellCount.ToInt().ToString();
                sheet.Cells[productionRow, col + 3].Text = flow.ToDouble(precision, unit.ID).ToString();
                sheet.Cells[productionRow, col + 4].Text = unit.Abbr;
                productionRow++;

                sheet.Cells[productionRow, col + 2].Text = "-";
                sheet.Cells[productionRow, col + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[productionRow, col + 4].Text = "-";
                sheet.Cells[productionRow, col + 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                productionRow++;

                sheet.Cells[productionRow, col + 2].Text = "-";
                sheet.Cells[productionRow, col + 2].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[productionRow, col + 4].Text = "-";
                sheet.Cells[productionRow, col + 4].HorizontalAlignment = CellHorizontalAlignment.Center;
                productionRow += 3;

                sheet.Cells[productionRow, col + 4].Text = "-";
                sheet.Cells[productionRow, col + 4].HorizontalAlignment = CellHorizontalAlignment.Center;
            }

            // show the wellpad details
            int firstRow = 0;
            int wellpadTemplateRow = 0;
            // Rows per page used by SetPageBreaks.
            int PageBreakEveryN = 70;
            int LastPlaceToBreak = 0;
            var wellpads = wellpadGroup.Wellpads;
            string[] wellpadAliases = wellpads.Select(w => w.Alias).ToArray();
            string[] wellpadNames = wellpads.Select(w => w.Name).ToArray();
            string[] bundleNames = wellpads.Select(w => w.AssociatedFlowlineBundle.Name).ToArray();
            int WellpadCount = wellpads.Count();
            // This lookup only sets LastPlaceToBreak, five rows above the primary section, as the
            // first point where a page may break.
            int firstWellpadRow = FindFirstRowOfNamedSection(sheet, "@@WELLPADS_PRIMARY@@", WellpadCount, false, firstRow, col);
            if (firstWellpadRow > -1)
            {
                LastPlaceToBreak = firstWellpadRow - 5;
            }
            // The start row steps back by one before the chained section searches begin.
            firstWellpadRow--;

            // wellpadTemplateRow is passed as LastPageBreakRow, holding the row of the last page
            // break placed. Each call returns the row where the next search should start.
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_PRIMARY@@", 5, "Wellpad 1", "Wellpad 1", wellpadAliases, wellpadNames, firstWellpadRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_WELLCOUNT@@", 5, "Wellpad 1", "Wellpad 1", wellpadAliases, wellpadNames, firstRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            // Bundle sections are kept or removed by that line type's count, but a kept section
            // still gets one row per wellpad.
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_PRODUCTION@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, wellpadGroup.CountProductionLines(), PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_WATERINJECTION@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, wellpadGroup.CountWaterInjectionLines(), PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_GASINJECTION@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, wellpadGroup.CountGasInjectionLines(), PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_GASLIFT@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, wellpadGroup.CountGasLiftLines(), PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_TEST@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, wellpadGroup.CountTestProductionLines(), PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_BUNDLE_CONSTRUCTION@@", 4, "Wellpad 1", "Wellpad 1 flowline bundle", wellpadAliases, bundleNames, firstRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);
            
            // Records the current end row as the next break candidate, and places breaks if the
            // text since the last break is over a page.
            if (WellpadCount > 0)
                SetPageBreaks(sheet, firstRow, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);

            firstRow = InitWellpadGroupSubComponent(sheet, "@@WELLPADS_DETAILS@@", 5, "Wellpad 1", "Wellpad 1", wellpadAliases, wellpadNames, firstRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);

            InitWellpadGroupSubComponent(sheet, "@@WELLPADS_DETAILS2@@", 5, "Wellpad 1", "Wellpad 1", wellpadAliases, wellpadNames, firstRow, WellpadCount, WellpadCount, PageBreakEveryN, ref wellpadTemplateRow, ref LastPlaceToBreak);

        }
        /// <summary>
        /// Finds one section marker from firstWellpadRow. If the line count is positive, it writes
        /// one row per wellpad and updates page breaks, then returns the row after the section. If
        /// the count is zero, it removes the section, and if the marker is absent it changes
        /// nothing. In both of those cases it returns firstWellpadRow, so the next search starts
        /// from the same place.
        /// </summary>
        private static int InitWellpadGroupSubComponent(SheetView sheet, string sectionName, int sectionRowCount, string wellpadTemplateText, string componentTemplateText, string[] wellpadAliases, string[] componentNames, int firstWellpadRow, int WellpadCount, int flowlineCountByType, int PageSize, ref int LastPageBreakRow, ref int LastPlaceToBreak)
        {
            // The flag passed in tells the search whether rows will be filled for this section.
            int firstSectionRow = FindFirstRowOfNamedSection(sheet, sectionName, WellpadCount, flowlineCountByType > 0, firstWellpadRow, 0);
            if (firstSectionRow > -1)
            {
                // Replaces the marker with the wellpad template text before the section is filled
                // or removed.
                sheet.Cells[firstSectionRow, 0].Text = wellpadTemplateText;
                // With a zero count the else branch deletes the marker row and the sectionRowCount
                // rows above it. For example, with a count of 4 and the marker in row 50, rows 46
                // to 50 go.
                if (flowlineCountByType > 0)
                {
                    int nextFirstRow = InitWellpadGroupSection(sheet, componentTemplateText, wellpadAliases, componentNames, WellpadCount, firstSectionRow);
                    if (WellpadCount > 0)
                        SetPageBreaks(sheet, nextFirstRow, PageSize, ref LastPageBreakRow, ref LastPlaceToBreak);
                    return nextFirstRow;
                }
                else
                    sheet.RemoveRows(firstSectionRow - sectionRowCount, sectionRowCount + 1); // include an empty row
            }

            return firstWellpadRow;
        }

        /// <summary>
        /// Fills rows firstRow to firstRow + WellpadCount - 1, which must already exist. Column 0
        /// takes each wellpad's alias. Notes in the first row change templateText into the first
        /// component name, and each later row copies the row above and swaps the previous name for
        /// its own. With names "P1" and "P2", "Wellpad 1" becomes "P1" and then "P2".
        /// </summary>
        private static int InitWellpadGroupSection(SheetView sheet, string templateText, string[] wellpadAliases, string[] componentNames, int WellpadCount, int firstRow)
        {
            int nextFirstRow = firstRow;
            // Both arrays must hold at least WellpadCount entries. For zero wellpads or a row that
            // is not positive, nothing is written and firstRow is returned.
            if (WellpadCount > 0 && firstRow > 0)
            {
                string componentName = componentNames[0];

                sheet.Cells[firstRow, 0].Value = wellpadAliases[0];
                int WellpadCountTemp = 1;
                for (int colTemp = 0; colTemp < sheet.ColumnCount; colTemp++)
                {
                    Cell firstCell = sheet.Cells[firstRow, colTemp];
                    if (firstCell.Note != null)
                        firstCell.Note = firstCell.Note.Replace(templateText, componentName);
                }

                nextFirstRow = firstRow + 1;
                // After the loop, nextFirstRow is firstRow + WellpadCount, the row after the
                // section, which the caller uses as its next search start.
                for (; nextFirstRow < firstRow + WellpadCount; nextFirstRow++)
                {
                    sheet.Rows[nextFirstRow].Height = sheet.Rows[nextFirstRow - 1].Height;

                    for (int colTemp = 0; colTemp < sheet.ColumnCount; colTemp++)
                    {
                        Cell newCell = sheet.Cells[nextFirstRow, colTemp];
                        Cell oldCell = sheet.Cells[nextFirstRow - 1, colTemp];
                        newCell.CellType = oldCell.CellType;
                        // Column 0 takes the alias instead of the copied value, so each row is
                        // labelled with its own wellpad.
                        if (colTemp == 0)
                            newCell.Value = wellpadAliases[WellpadCountTemp];
                        else
                            newCell.Value = oldCell.Value;

                        newCell.Note = oldCell.Note;
                        // The copied note holds the previous row's component name, so replacing it
                        // moves the binding on to this row's component.
                        if (newCell.Note != null)
                            newCell.Note = newCell.Note.Replace(componentName, componentNames[WellpadCountTemp]);

                        newCell.ColumnSpan = oldCell.ColumnSpan;
                        newCell.HorizontalAlignment = oldCell.HorizontalAlignment;
                        newCell.StyleName = oldCell.StyleName;
                    }
                    componentName = componentNames[WellpadCountTemp];
                    WellpadCountTemp++;
                }
            }
            return nextFirstRow;
        }

        /// <summary>
        /// Row is the end of the block just written, and LastPlaceToBreak is the end of the
        /// previous block. Once more than a page has built up since the last break, fixed breaks go
        /// every PageSize rows while the previous block end is more than a page on, then one break
        /// goes at that block end. With the last break at 0, a candidate of 160, Row 180 and a page
        /// size of 70, breaks go at 70, 140 and 160.
        /// </summary>
        private static void SetPageBreaks(SheetView sheet, int Row, int PageSize, ref int LastPageBreakRow, ref int LastPlaceToBreak)
        {
            // if it's more than the height of one page, put in page breaks
            if (Row - LastPageBreakRow > PageSize)
            {
                // A single block longer than a page has no section boundary inside it, so it is
                // split at fixed intervals.
                while (LastPlaceToBreak - LastPageBreakRow > PageSize)
                {
                    LastPageBreakRow = LastPageBreakRow + PageSize;
                    sheet.Rows[LastPageBreakRow, LastPageBreakRow].PageBreak = true;
                }
                // Breaking at the previous block end keeps the block that starts there together on
                // the new page.
                if (LastPlaceToBreak < Row)
                {
                    sheet.Rows[LastPlaceToBreak, LastPlaceToBreak].PageBreak = true;
                    LastPageBreakRow = LastPlaceToBreak;
                }
            }
            // Always recorded, even when no break is placed, so the next call can break at this
            // section's end.
            LastPlaceToBreak = Row;
        }

        private static void ResizeBridgeLinkReport(SheetView sheet, Domain.Component.BridgeLink bridge)
        {
            const string BRIDGE_TEMPLATE_FLOWLINE_MARKER = "@@BRIDGE_FLOWLINES@@";

            var process = bridge.Process;

            BridgeLinkFlowline[] flowlines = null;
            int flCount = 0;
            // A bridge without a process is handled like one with zero flowlines.
            if (process != null)
            {
                flowlines = process.GetFlowlines();
                flCount = flowlines.Length;
            }

            int index = 0;
            int startRow = -1;
            // -1 marks "not found"; the scan stops at the last row without changing it.
            while (startRow == -1)
            {
                if (sheet.Cells[index, 0].Text.Equals(BRIDGE_TEMPLATE_FLOWLINE_MARKER))
                    startRow = index;
                index++;
                if (index >= sheet.RowCount)
                    break;
            }

            if (flCount > 0 && process != null)
            {
                if (startRow >= 0)
                {
                    // Inserting count - 1 rows after the marker gives one row per flowline,
                    // starting at the marker row.
                    if (flCount > 1)
                        sheet.AddRows(startRow + 1, flCount - 1);

                    int flIndex = 0;
                    for (int row = startRow; row < startRow + flCount; row++)
                    {
                        string flName = flowlines[flIndex].Name;

                        bool isLastFlowline = flIndex >= flCount - 1;
                        // The last flowline has no following row, so only earlier rows pass on
                        // their height and cell settings.
                        if (!isLastFlowline)
                            sheet.Rows[row + 1].Height = sheet.Rows[row].Height;

                        for (int col = 0; col < sheet.ColumnCount; col++)
                        {
                            Cell cell = sheet.Cells[row, col];
                            // The next row is copied before this row's placeholder is replaced, so
                            // the next row still holds "{FlowlineName}" for the next flowline's
                            // name. Values are not copied here.
                            if (!isLastFlowline)
                            {
                                Cell cloned = sheet.Cells[row + 1, col];

                                cloned.CellType = cell.CellType;
                                cloned.Note = cell.Note;
                                cloned.ColumnSpan = cell.ColumnSpan;
                                cloned.HorizontalAlignment = cell.HorizontalAlignment;
                                cloned.StyleName = cell.StyleName;
                            }
                            // replace marker in fl name
                            string note = cell.Note;
                            // Only notes are rewritten; a cell without a note keeps whatever it
                            // shows.
                            if (note != null)
                                cell.Note = note.Replace("{FlowlineName}", flName);
                        }
                        flIndex++;
                    }
                }
            }
            else
            {
                // Removes rows startRow - 3 through startRow.
                sheet.RemoveRows(startRow - 3, 4); // all rows with "@@BRIDGE_FLOWLINES@@" in it
            }
        }
        #endregion
    }
}
