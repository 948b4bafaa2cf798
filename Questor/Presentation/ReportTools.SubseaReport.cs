/*
 * Expands a spreadsheet report template for a subsea system. It finds marker texts such as
 * "@@ITEMS1@@", inserts rows so each table gets one row per component, and rewrites cell notes so
 * each row names a specific component. ResizeSubseaReport works down the sheet in a fixed order,
 * keeping a running row offset so each marker search starts below the tables already filled, and
 * it removes tables whose component set is empty. FindFirstRowOfNamedSection both locates a marker
 * and inserts the extra data rows, so it must run before FillSubseaItemSection, which renames the
 * template row for the first component and clones it for the rest through CopyRowCells. Two
 * page-break row counters are passed by reference to SetPageBreaks after each section grows.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.WordWrap;
using FarPoint.Win.Spread.Model;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;


namespace RalnoTo.Questor.Presentation
{
    internal static partial class ReportTools
    {
        /// <summary>
        /// Fills the subsea report template in a fixed top-to-bottom order: schematic image,
        /// production flow label, page breaks, item tables, multiphase pump blocks, then the
        /// manifold, simple node, riser base, tieback, flowline termination and equipment tables,
        /// and last the link section. Each marker is searched from rowOffSetCount, so the sections
        /// must be handled in the order they appear in the sheet. Rows inserted or removed above a
        /// later marker move it, which is why each marker is searched only when its section is
        /// reached.
        /// </summary>
        private static void ResizeSubseaReport(SheetView sheet, Subsea subsea)
        {
            // The MainProduct flag picks the oil or liquid names (true) or the gas names (false)
            // when notes are rewritten below.
            bool productAndApplicationsOilProduction = ((IQTechnicalEngine)subsea).Properties["MainProduct"].ToBoolean();

            //extract subsea items
            var subseaItems = from item in (subsea.SubProject as QProject).Components.OfType<SubseaItem>()
                orderby item.Alias
                select item;
            // These queries are deferred, so Count() and every later enumeration re-run them over
            // the subproject components. The Alias ordering decides the row order in each table.
            int numberOfSubseaItem = subseaItems.Count();

            //Select the Subsea Link which are not stubs
            var subseaConsolidatedLinks = from link in (subsea.SubProject as QProject).Components.OfType<SubseaLink>()
                          where link.IsStub == false
                          orderby link.Alias
                          select link;

            // Stub links are left out here. This same filtered set sizes the link section and
            // drives the loop that fills it, so the rows inserted and the rows written stay equal.
            int numberOfSubseaLink = subseaConsolidatedLinks.Count();
            //extract subsea manifolds
            var tmpSubsea = (from com in (subsea.SubProject as QProject).Components.OfType<SubseaManifold>() orderby com.Alias select com);

            //extract subsea commingling manifold
            var subseaManifolds = from com in tmpSubsea
                         where (com.Type == SubseaConfigItemType.ComminglingManifold) 
                         orderby com.Alias
                         select com;

            // Manifold, riser base and tieback tables all take their rows from the same manifold
            // set, filtered by Type.
            int numberOfSubseaManifold = subseaManifolds.Count();            

            //extract subsea simple nodes
            var subseaSimpleNodes = from simpleNode in (subsea.SubProject as QProject).Components.OfType<SubseaSimpleNode>()
                        orderby simpleNode.Alias
                        select simpleNode;
            int numberOfSubseaSimpleNode = subseaSimpleNodes.Count();

            //extract subsea Riser Base
            var subseaRiserBases = from rb in tmpSubsea
                        where rb.Type == SubseaConfigItemType.RiserBase
                        orderby rb.Alias
                        select rb;
            int numberOfSubseaRiserBase = subseaRiserBases.Count();                        

            //extract subsea TieBack
            var subseaTieBack = from rb in tmpSubsea
                       where rb.Type == SubseaConfigItemType.TieBack
                             orderby rb.Alias
                       select rb;
            int numberOfSubseaTieBack = subseaTieBack.Count();

            //number of Flowlines
            int numberOfFlowlines = (from link in subseaConsolidatedLinks
                                from flowline in (link.SubProject as QProject).Components.OfType<SubseaFlowline>() 
                                where flowline.NumberOfFlowlines > 0 select flowline).Count();

            //Other variables
            int rowOffSetCount = 0;
            int subseaDataRow;
            // Besides sizing the per-link header block, numberOfLinkRows plus linkStartColumn
            // gives the five-row multiphase pump block used further down.
            int numberOfLinkRows = 4; //Number of rows of Subsea Link Section
            int topFlowlineIndex;
            int btmFlowLineIndex;
            int linkStartRow = 3;
            int linkStartColumn = 1;
            // Row 3, column 1 is the merged cell that holds the schematic, and its ColumnSpan
            // tells how many columns the image covers.
            int linkColumnSpan = sheet.Cells[linkStartRow, linkStartColumn].ColumnSpan;

            //Add image definition of this Envelope.
            frmMain form = new frmMain(new SubseaUI(subsea));
            // Starting at -30 makes the loop yield the summed width of the spanned columns less a
            // 30-unit margin, matching the 30 taken off the height. Spanned widths of 100, 120 and
            // 80 give 270.
            int envelopeDesignDiagramRegionWidth = -30;
            for (int i = linkStartColumn; i < linkStartColumn + linkColumnSpan; i++)
            {
                envelopeDesignDiagramRegionWidth += (int)sheet.Columns[i].Width;
            }
            int envelopeDesignDiagramRegionHeight = (int)sheet.Rows[linkStartRow].Height - 30;

            // The image is drawn at twice the region size, and the Stretch render style scales it
            // into the cell. With a width of 270 the bitmap is 540 wide. The form is built here
            // only to produce this image.
            Image schematic = form.CreateSchematicImage(new Size(envelopeDesignDiagramRegionWidth * 2, envelopeDesignDiagramRegionHeight * 2));
            Cell schematicCell = sheet.Cells[linkStartRow, linkStartColumn];
            schematicCell.CellType = new ImageCellType(FarPoint.Win.RenderStyle.Stretch);
            schematicCell.Value = schematic;

            //Production Flow Location
            int stdColNoitoCheck = 6;
            // The marker is searched in column 6 only, and a RequiredDataRows of 0 inserts no
            // rows.
            int rowNo = FindFirstRowOfNamedSection(sheet, "@@PRODUCTIONFLOW@@", 0, 0, stdColNoitoCheck);
            // -1 means the marker is absent. A marker on row 0 is skipped by this test as well.
            if (rowNo > 0)
            {
                string orgstring = "ProductionHCLiquidFlow";
                if (!productAndApplicationsOilProduction)
                    orgstring = "ProductionGasFlow";
                Cell prodFlowCell = sheet.Cells[rowNo, stdColNoitoCheck];
                // Replaces "ProductionFlow" in the note of the marker's column-6 cell with the
                // liquid or gas name chosen above.
                prodFlowCell.Note = prodFlowCell.Note.Replace("ProductionFlow", orgstring);
            }

            //Page Break initializtion
            int pbRowOffset = 47;//Page break offset
            // pageBreak1 is the row just after the "@@PAGEBREAK2@@" marker in column 8. When the
            // marker is missing this gives -1 + 1 = 0, which fails the test below.
            int pageBreak1 = FindFirstRowOfNamedSection(sheet, "@@PAGEBREAK2@@", 0, 0, 8) + 1;
            if (pageBreak1 > 1)
            {
                // The marker text is cleared so it does not print, then a break is forced on the
                // following row.
                sheet.Cells[pageBreak1 - 1, 8].Text = string.Empty;
                sheet.Rows[pageBreak1].PageBreak = true;
            }
            // pageBreak2 is two rows above the first item table's marker. When that marker is
            // found, this row also becomes the starting offset for every later search; otherwise
            // the offset stays 0 and searches start at the top.
            int pageBreak2 = FindFirstRowOfNamedSection(sheet, "@@ITEMS1@@", 0, 0) - 2;

            if (pageBreak2 > 0)
                rowOffSetCount = pageBreak2;

            // After each section grows, SetPageBreaks receives the current offset and the block
            // size pbRowOffset (47 at this point), and it may update both break rows by reference.
            SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);

            // RESIZE THE SUBSEA ITEMS TABLES
            if (numberOfSubseaItem == 0)
            {
                #region Remove empty Items Summary table
                // With no subsea items, all four item tables are removed, each as three rows
                // starting two rows above its column-1 marker. The multiphase pump block is
                // removed as six rows starting two rows above its column-4 marker.
                RemoveTableFromReport(sheet, "@@ITEMS1@@", 1, rowOffSetCount, 3);
                RemoveTableFromReport(sheet, "@@ITEMS2@@", 1, rowOffSetCount, 3);
                RemoveTableFromReport(sheet, "@@ITEMS3@@", 1, rowOffSetCount, 3);
                RemoveTableFromReport(sheet, "@@ITEMS4@@", 1, rowOffSetCount, 3);                
                #endregion Remove empty Items Summary table

                //remove MPP rows if empty
                RemoveTableFromReport(sheet, "@@MPP@@", 4, rowOffSetCount, 6);
            }
            else
            {
                #region Resize Items Summary table
                // Finding the marker inserts numberOfSubseaItem - 1 rows below it, so the marker
                // row plus the new rows give one row per item. For example, 5 items add 4 rows.
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@ITEMS1@@", numberOfSubseaItem, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    //Update production flow per well.
                    bool process = true;
                    // Only the first cell whose note contains "ProductionFlowPerWell" is
                    // rewritten. process turns false on that match and the loop breaks.
                    string original = "ProductionFlowPerWell";                   
                    for (int c = 0; c < sheet.ColumnCount; c++)
                    {
                        if (sheet.Cells[subseaDataRow, c].Note != null)
                        {
                            String strModified;
                            string str = sheet.Cells[subseaDataRow, c].Note;
                            if (str.Contains(original))
                            {
                                if (productAndApplicationsOilProduction)
                                {
                                    strModified = str.Replace(original, "OilFlowratePerProductionWell");
                                }
                                else
                                    strModified = str.Replace(original, "GasFlowratePerProductionWell");
                                sheet.Cells[subseaDataRow, c].Note = strModified;
                                process = false;
                            }
                            if (!process)
                                break;
                        }
                    }
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaItem", subseaItems);
                    // The offset moves past this table's data rows plus two, so the next search
                    // starts below it. From an offset of 10 with 5 items, the next search starts
                    // at row 17.
                    rowOffSetCount = rowOffSetCount + numberOfSubseaItem + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
               
                //Items Summary2 table      
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@ITEMS2@@", numberOfSubseaItem, rowOffSetCount);
                // The second to fourth item tables repeat the same fill with the same items. Each
                // is skipped when its marker is missing, and the offset is then left unchanged.
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaItem", subseaItems);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaItem + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }

                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@ITEMS3@@", numberOfSubseaItem, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaItem", subseaItems);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaItem + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }

                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@ITEMS4@@", numberOfSubseaItem, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaItem", subseaItems);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaItem + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize Items Summary table

                #region Resize MPP
                // The pump marker is searched in column 4 with no rows requested, because the pump
                // blocks span several rows and are copied below instead.
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@MPP@@", 0, rowOffSetCount, 4);
                if (subseaDataRow > 0)
                {
                    //Select all components with a multiphase pump
                    var multiphasePumpComponents = from item in (subsea.SubProject as QProject).Components.OfType<IMultiphasePumpHost>()
                                                   where item.MultiphasePump != null
                                                   orderby item.Alias
                                                   select item;

                    // When no component carries a pump, the six-row block starting two rows above
                    // the marker is removed.
                    if (!multiphasePumpComponents.Any())
                    {
                        //There are no multiphase pumps
                        sheet.RemoveRows(subseaDataRow - 2, 6);
                    }
                    else
                    {
                        // The offset gains one row here and five more for each pump below.
                        rowOffSetCount += 1;
                        //First Multiphase pump fill is used as a template, and others are created from copies only
                        String tmpMPPName = "SubseaItem01";
                        Boolean first = true;
                        
                        foreach (IMultiphasePumpHost component in multiphasePumpComponents)
                        {
                            String MppName = component.Name;                            
                            if (first)
                            {
                                // If the first pump already has the template name, its block is
                                // left as is.
                                if (tmpMPPName != MppName)
                                {
                                    ReplaceReportTableItemNames(sheet, subseaDataRow, numberOfLinkRows, tmpMPPName, MppName);
                                    tmpMPPName = MppName;
                                }
                                first = false;
                            }
                            else
                            {
                                //Create new view.
                                int newRow = subseaDataRow + numberOfLinkRows + linkStartColumn;
                                // numberOfLinkRows + linkStartColumn evaluates to 5. Five rows are
                                // inserted right after the current block and given its first row's
                                // height. The current block is then copied into them with
                                // CopyRange (source row, column 0, target row, column 0, five
                                // rows, all columns).
                                sheet.Rows.Add(newRow, numberOfLinkRows + linkStartColumn);
                                sheet.Rows[newRow, newRow + numberOfLinkRows + linkStartColumn].Height = sheet.Rows[subseaDataRow].Height;
                                sheet.CopyRange(subseaDataRow, 0, subseaDataRow + numberOfLinkRows + linkStartColumn,
                                    0, numberOfLinkRows + linkStartColumn, sheet.Columns.Count, false);
                                ReplaceReportTableItemNames(sheet, newRow, numberOfLinkRows, tmpMPPName, MppName);
                                tmpMPPName = MppName;
                                // The current block then moves to the copy, so the next pump
                                // copies from it. For pumps P1 and P2 with the marker at row 40,
                                // P1's block stays at 40 and the copy at 45 has P1 renamed to P2.
                                subseaDataRow = subseaDataRow + numberOfLinkRows + linkStartColumn;
                            }
                            rowOffSetCount += 5;
                            SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                        }
                    }                 
                }
                #endregion Resize MPP
            }

            // RESIZE THE SUBSEA MANIFOLDS TABLES
            // SubseaCommingleManifolds TABLE
            if (numberOfSubseaManifold == 0)
            {
                #region Remove Manifold table
                // With no commingling manifolds, the manifold table is removed as three rows
                // starting two above its column-1 marker. The simple node, riser base, flowline
                // termination and equipment tables use the same shape.
                int row = FindFirstRowOfNamedSection(sheet, "@@MANIFOLD@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    sheet.RemoveRows(row - 2, 3);
                }
                #endregion Remove Manifold table
            }
            else
            {
                #region Resize Manifold table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@MANIFOLD@@", numberOfSubseaManifold, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaComminglingmanifold", subseaManifolds);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaManifold + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize Manifold table
            }

            // RESIZE THE SUBSEA SIMPLENODES TABLE
            if (numberOfSubseaSimpleNode == 0)
            {
                #region Remove empty simple node table
                int row = FindFirstRowOfNamedSection(sheet, "@@SIMPLENODE@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    sheet.RemoveRows(row - 2, 3);
                }
                #endregion Remove empty simple node table
            }
            else
            {
                #region Resize simple node table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@SIMPLENODE@@", numberOfSubseaSimpleNode, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaSimpleNode", subseaSimpleNodes);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaSimpleNode + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize simple node table
            }

            // RESIZE THE SUBSEA RISERBASE TABLE
            if (numberOfSubseaRiserBase == 0)
            {
                #region Remove empty riser base table
                int row = FindFirstRowOfNamedSection(sheet, "@@RISERBASE@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    sheet.RemoveRows(row - 2, 3);
                }
                #endregion Remove empty riser base table
            }
            else
            {
                #region Resize riser base table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@RISERBASE@@", numberOfSubseaRiserBase, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaRiserBase", subseaRiserBases);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaRiserBase + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize riser base table
            }

            // RESIZE THE SUBSEA TIEBACK TABLE
            if (numberOfSubseaTieBack == 0)
            {
                #region Remove empty tieback table
                int row = FindFirstRowOfNamedSection(sheet, "@@TIEBACK@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    // The tieback table is removed as four rows starting three rows above its
                    // marker, one row more than the other tables.
                    sheet.RemoveRows(row - 3, 4);
                }
                #endregion Remove empty tieback table
            }
            else
            {
                #region Resize tieback table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@TIEBACK@@", numberOfSubseaTieBack, rowOffSetCount);
                if (subseaDataRow > 0)
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaTieBack", subseaTieBack);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaTieBack + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize tieback table
            }

            int numberOfSubseaFlowlineTerminations = 0;
            var reportRootComponent = subsea.GetRootComponent();
            // Terminations come from the root component rather than the subproject. When
            // FlowlineTerminations is null the list is null and the count stays 0, so the table is
            // removed.
            var flowlineTerminations = reportRootComponent.FlowlineTerminations?.FlowlineTerminationsOrderedList;
            if (flowlineTerminations != null)
                numberOfSubseaFlowlineTerminations = flowlineTerminations.Count();

            //RESIZE SUBSEA FLOWLINE TERMINATIONS TABLE
            if (numberOfSubseaFlowlineTerminations == 0)
            {
                #region Remove empty flowline termination table
                int row = FindFirstRowOfNamedSection(sheet, "@@FLOWLINETERMINATION@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    sheet.RemoveRows(row - 2, 3);
                }
                #endregion Remove empty flowline termination table
            }
            else
            {
                #region Resize flowline termination table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@FLOWLINETERMINATION@@", numberOfSubseaFlowlineTerminations, rowOffSetCount);
                if (subseaDataRow > 0) // fix to work with imported report
                {
                    // The fill is reached only with a non-empty set, since it reads the first
                    // termination's name.
                    FillSubseaFlowlineTerminationSection(sheet, subseaDataRow, reportRootComponent.Name, flowlineTerminations);
                    // This table moves the offset by its data rows plus three, one more than the
                    // other tables.
                    rowOffSetCount = rowOffSetCount + numberOfSubseaFlowlineTerminations + 3;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize flowline termination table
            }

            // RESIZE THE Equipment Table
            var subseaEquipments = from equipment in (subsea.SubProject as QProject).Components.OfType<SubseaEquipment>()
                                   orderby equipment.Alias
                                   select equipment;
            int numberOfSubseaEquipments = subseaEquipments.Count();

            if (numberOfSubseaEquipments == 0)
            {
                #region Remove empty equipment table
                int row = FindFirstRowOfNamedSection(sheet, "@@EQUIPMENT@@", 0, rowOffSetCount);
                if (row > 0)
                {
                    sheet.RemoveRows(row - 2, 3);
                }
                #endregion Remove empty equipment table
            }
            else
            {
                #region Resize Equipment table
                subseaDataRow = FindFirstRowOfNamedSection(sheet, "@@EQUIPMENT@@", numberOfSubseaEquipments, rowOffSetCount);
                if (subseaDataRow > 0) // fix to work with imported report
                {
                    FillSubseaItemSection(sheet, subseaDataRow, "SubseaEquipment", subseaEquipments);
                    rowOffSetCount = rowOffSetCount + numberOfSubseaEquipments + 2;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
                #endregion Resize Equipment table
            }

            // RESIZE THE SUBSEA LINKS TABLE
            linkStartRow = FindFirstRowOfNamedSection(sheet, "@@LINKS@@", 0, rowOffSetCount);
            // The links marker is searched without inserting rows. The offset is then reset to the
            // row just above it, so later page-break calls count from the link section.
            int rowData = linkStartRow;
            rowOffSetCount = rowData - 1;

            // Three sub-template markers lie below the links marker: the umbilical marker in
            // column 4, and the flowline top and bottom markers in columns 2 and 4.
            int umbillicalEndIndex = FindFirstRowOfNamedSection(sheet, "@@UMBILICAL@@", 0, rowOffSetCount, 4);
            topFlowlineIndex = FindFirstRowOfNamedSection(sheet, "@@FLOWLINETOP@@", 0, rowOffSetCount, 2);
            btmFlowLineIndex = FindFirstRowOfNamedSection(sheet, "@@FLOWLINEBTM@@", 0, rowOffSetCount, 4);

            int numberOfFlowlineColumn = 1;
            // A flowline block runs from one row above the top marker down to the bottom marker. A
            // top of 100 and a bottom of 104 give 104 - 100 + 1 + 1 = 6 rows.
            int linkFlowlineRows = btmFlowLineIndex - topFlowlineIndex + 1 + numberOfFlowlineColumn;               

            // The umbilical block is a fixed 13 rows, copied starting three rows above the
            // umbilical marker.
            int linkUmbilicalRows = 13;
            // The page-break block size becomes one link with three flowlines. With 6-row flowline
            // blocks that is 4 + 13 + 18 = 35.
            pbRowOffset = numberOfLinkRows + linkUmbilicalRows + 3*linkFlowlineRows;

            if (numberOfSubseaLink > 0)
            {
                // Rows for all links are inserted at once above the template. Each link takes 4
                // header rows and 13 umbilical rows, and each flowline with NumberOfFlowlines > 0
                // takes one flowline block. Two links and three such flowlines with 6-row blocks
                // need 2 * 17 + 18 = 52 rows.
                int numberOfRows = (numberOfSubseaLink*(numberOfLinkRows + linkUmbilicalRows)) + (numberOfFlowlines*linkFlowlineRows);
                sheet.AddRows(rowData, numberOfRows);
                // The insertion pushes the template down, so each template index is shifted by the
                // same count. The umbilical index moves one row further than the others.
                linkStartRow += numberOfRows;// move data a little           
                umbillicalEndIndex += numberOfRows + numberOfFlowlineColumn; // move data a little 
                topFlowlineIndex += numberOfRows;
                btmFlowLineIndex += numberOfRows;

                foreach (SubseaLink link in subseaConsolidatedLinks)
                {
                    // For each link, the header rows, then one block per flowline, then the
                    // umbilical rows are written at rowData in that order. "SubseaLinkAA" in the
                    // template notes becomes the link's name.
                    for (int i = 0; i < numberOfLinkRows; i++)
                    {
                        int tmpLinkStartRow = linkStartRow+i; int tmpRowData = rowData+i;
                        CopyRowCells(sheet, tmpLinkStartRow, tmpRowData, "SubseaLinkAA", link.Name);
                    }

                    rowData = rowData + numberOfLinkRows;
                    rowOffSetCount += numberOfLinkRows;

                    //let's fill flowlines
                    foreach (SubseaFlowline tmpFlowline in (link.SubProject as QProject).Components.OfType<SubseaFlowline>().Where(flowline => flowline.NumberOfFlowlines > 0))
                    {
                        // This filter matches the one used for numberOfFlowlines, so the flowline
                        // rows written match the rows inserted. "FlowlineBB" becomes the
                        // flowline's name.
                        for (int i = 0; i < linkFlowlineRows; i++)
                        {
                            int tmpTopFlowlineIndex = topFlowlineIndex-numberOfFlowlineColumn + i;
                            int tmpRowData = rowData + i;
                            CopyRowCells(sheet, tmpTopFlowlineIndex, tmpRowData, "SubseaLinkAA", link.Name, 
                                "FlowlineBB", tmpFlowline.Name);
                        }
                        rowData = rowData + linkFlowlineRows;
                        rowOffSetCount += linkFlowlineRows;
                    }

                    for (int i = 0; i < linkUmbilicalRows; i++)
                    {
                        int tmpUmbillicalEndIndex = umbillicalEndIndex-3 + i;
                        int tmpRowData = rowData + i;
                        CopyRowCells(sheet, tmpUmbillicalEndIndex, tmpRowData, "SubseaLinkAA", link.Name);
                        // For a link without umbilical connections, the third umbilical row has
                        // "Alias" replaced by "null" in the notes of columns 8 and 10.
                        if (i == 2 && !link.UmbilicalConnections)
                        {
                            
                            Cell approvalCell = sheet.Cells[tmpRowData, 8];
                            approvalCell.Note = approvalCell.Note.Replace("Alias", "null");

                            approvalCell = sheet.Cells[tmpRowData, 10];
                            approvalCell.Note = approvalCell.Note.Replace("Alias", "null");
                            
                        }
                    }

                    rowData = rowData + linkUmbilicalRows;
                    rowOffSetCount += linkUmbilicalRows;
                    SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
                }
            }

            // Removes the template itself, from one row above the links marker through the last
            // umbilical template row: (umbilical - link) + 11 rows. A link row of 200 and an
            // umbilical row of 230 remove rows 199 to 239. A missing links marker leaves -1 and
            // skips the removal.
            if(linkStartRow>0 && umbillicalEndIndex >linkStartRow)
                sheet.RemoveRows(linkStartRow-1,(umbillicalEndIndex-linkStartRow)+11);
             
            // A final page-break pass runs after the link section, whether or not any links were
            // written.
            SetPageBreaks(sheet, rowOffSetCount, pbRowOffset, ref pageBreak1, ref pageBreak2);
        }//Resize

        /// <summary>
        /// Deletes rowsToRemove rows starting two rows above the marker found in searchColumnIndex
        /// at or below startingRow. No data rows are requested, so the search inserts nothing
        /// first. A missing marker, or one on row 0, leaves the sheet unchanged.
        /// </summary>
        private static void RemoveTableFromReport(SheetView sheet, string sectionName, int searchColumnIndex, int startingRow, int rowsToRemove)
        {
            int row = FindFirstRowOfNamedSection(sheet, sectionName, 0, startingRow, searchColumnIndex);
            if (row > 0)
            {
                sheet.RemoveRows(row - 2, rowsToRemove);
            }
        }

        private static void CopyRowCells(SheetView sheet, int sourceRow, int destinationRow, string mainItem,
                                         string mainItemNewName)
        {
            // Passing empty sub-item strings makes the second note replacement be skipped.
            CopyRowCells(sheet, sourceRow, destinationRow, mainItem, mainItemNewName, String.Empty, String.Empty);
        }

        /// <summary>
        /// Copies one existing row onto another, column by column. Height, cell type, alignment,
        /// style name, spans and text come from the source. The note is copied with every
        /// occurrence of mainItem replaced, and also subItem when it is non-empty. The destination
        /// row must already exist, so callers insert rows before copying.
        /// </summary>
        private static void CopyRowCells(SheetView sheet, int sourceRow, int destinationRow, string mainItem,
            string mainItemNewName, string subItem, string subItemNewName)
        {
            //Create new view.
            sheet.Rows[destinationRow].Height = sheet.Rows[sourceRow].Height;
            for (int c = 0; c < sheet.ColumnCount; c++)
            {
                Cell cellSource = sheet.Cells[sourceRow, c];
                Cell cell = sheet.Cells[destinationRow, c];

                cell.CellType = cellSource.CellType;
                cell.HorizontalAlignment = cellSource.HorizontalAlignment;
                cell.StyleName = cellSource.StyleName;
                cell.RowSpan = cellSource.RowSpan;
                cell.ColumnSpan = cellSource.ColumnSpan;

                cell.Text = cellSource.Text;

                cell.Note = cellSource.Note.Replace(mainItem, mainItemNewName);
                
                // The length test also avoids calling String.Replace with an empty search string,
                // which throws ArgumentException.
                if (subItem.Length > 0)
                {
                    cell.Note = cell.Note.Replace(subItem, subItemNewName);
                }
            }
        }

        /// <summary>
        /// Prepares and fills the flowline termination table. "SubseaRiserBase01" in the template
        /// row's notes becomes the root component's name, and "SubseaFlowlineTermination01" becomes
        /// the first termination's name. Because the row already carries the first name, the shared
        /// fill's own "this.SubseaFlowlineTermination01" rename finds nothing, and its copies
        /// replace the first name with each later one.
        /// </summary>
        private static void FillSubseaFlowlineTerminationSection(SheetView sheet, int firstRow, string reportRootComponentName, IEnumerable<QFieldDevComponent> terminations)
        {
            if (firstRow > 0)
            {
                for (int i = 0; i < sheet.ColumnCount; i++)//change the template
                {
                    Cell cellDataItem = sheet.Cells[firstRow, i];
                    cellDataItem.Note = cellDataItem.Note.Replace("SubseaRiserBase01", reportRootComponentName);
                }

                // The first termination's name is read here, so this method is only used with at
                // least one termination.
                var firstTermination = terminations.FirstOrDefault().Name;
                for (int i = 0; i < sheet.ColumnCount; i++)//change the template
                {
                    Cell cellDataItem = sheet.Cells[firstRow, i];
                    cellDataItem.Note = cellDataItem.Note.Replace("SubseaFlowlineTermination01", firstTermination);
                }

                FillSubseaItemSection(sheet, firstRow, "SubseaFlowlineTermination", terminations);
            }
        }

        /// <summary>
        /// Writes one row per item starting at FirstRow, which must already have the item count
        /// minus one rows inserted below it. The first item renames "this.&lt;ComponentType&gt;01"
        /// in the template row's notes to "this.&lt;name&gt;". Each later item copies FirstRow into
        /// the next row, replacing the first item's name with its own. For "SubseaItem" with items
        /// A and B, row r gets "this.A" and row r+1 is a copy with A replaced by B. An empty set
        /// leaves the row untouched.
        /// </summary>
        private static void FillSubseaItemSection(SheetView sheet, int FirstRow, string ComponentType, IEnumerable<QFieldDevComponent> items)
        {
            if (FirstRow > 0)
            {
                int row = FirstRow;
                string tmpProductionWellItemName = ComponentType + "01";
                foreach (QFieldDevComponent item in items)
                {
                    string ItemName = item.Name;
                    // Only the first pass renames in place. Later items are copied, and the copies
                    // replace the bare name without the "this." prefix.
                    if (row == FirstRow) //change the template
                    {
                        if (tmpProductionWellItemName != ItemName)
                        {                            
                            for (int i = 0; i < sheet.ColumnCount; i++)//change the template
                            {
                                Cell cellDataItem = sheet.Cells[row, i];
                                cellDataItem.Note = cellDataItem.Note.Replace("this." + tmpProductionWellItemName,
                                                                              "this." + ItemName);
                            }
                            // From here on, tmpProductionWellItemName holds the name now written
                            // in the template row, which is what each copy replaces.
                            tmpProductionWellItemName = ItemName;
                        }
                    }
                    else
                    {
                        //Create new view. 
                        CopyRowCells(sheet, FirstRow, row, tmpProductionWellItemName, ItemName);
                    }
                    row++;
                }
            }
        }

        private static int FindFirstRowOfNamedSection(SheetView sheet, string SectionName, int RequiredDataRows, int Row)
        {
            // Column 1 is the default search column.
            return FindFirstRowOfNamedSection(sheet, SectionName, RequiredDataRows, Row, 1);
        }

        /// <summary>
        /// Find relative position of the named section in the sheet, inserting any additional rows into the sheet, if required.
        /// </summary>
        /// <param name="sheet">Marco sheet to modify</param>
        /// <param name="SectionName">Named section to find within the marco sheet</param>
        /// <param name="RequiredDataRows">How many rows are required in the marco sheet</param>
        /// <param name="addRows">Should AddRows be used to add additional rows into the marco sheet</param>
        /// <returns>The row relative to the Marco sheet</returns>
        private static int FindFirstRowOfNamedSection(SheetView sheet, string SectionName, int RequiredDataRows, bool addRows, int Row, int SearchInColumn)
        {
            // Both outputs stay -1 when the search finds nothing.
            int foundColumn = -1;
            int foundRow = -1;

            // The search runs on this sheet's index within its spread, covering only the column
            // SearchInColumn from row Row to the last row.
            SearchFoundFlags retSearchFoundFlags = sheet.FpSpread.Search(sheet.FpSpread.Sheets.IndexOf(sheet), SectionName, true, true, false, false, false, false, Row, SearchInColumn, sheet.RowCount - 1, SearchInColumn, ref foundRow, ref foundColumn);

            // Only a match on cell text counts. Any other result returns -1.
            if (retSearchFoundFlags == SearchFoundFlags.CellText)
            {
                if (addRows)
                {
                    // Rows are added right below the marker so that the marker row plus the new
                    // rows number RequiredDataRows. A value of 5 adds 4 rows, and 0 or 1 adds
                    // none.
                    if (RequiredDataRows > 1)
                        sheet.AddRows(foundRow + 1, RequiredDataRows - 1);
                }
                return foundRow;
            }
            else
            {
                return -1;
            }

        }

        private static int FindFirstRowOfNamedSection(SheetView sheet, string SectionName, int RequiredDataRows, int Row, int SearchInColumn)
        {
            // addRows defaults to true here, although RequiredDataRows of 0 or 1 still adds no
            // rows.
            return FindFirstRowOfNamedSection(sheet, SectionName, RequiredDataRows, true, Row, SearchInColumn);
        }
    }//ReportTools class
}//RalnoTo.Questor.Presentation namespace
