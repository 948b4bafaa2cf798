using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using FarPoint.Win.Spread;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Class to deal with the dynamic size for Oil Processing Table
    /// </summary>
    internal static partial class ReportTools
    {
        /// <summary>
        /// Resizes the production facility report.
        /// </summary>
        /// <param name="sheet">The sheet with the production facility.</param>
        /// <param name="productionFacility">The production facility.</param>
        private static void ResizeProductionFacilityReport(SheetView sheet, ProductionFacility productionFacility)
        {
            // change the text to gas flow rate for gas case in the oil processing chapter
            const int tableFirstColumn = 3;
            int productionFlowrateRow = FindFirstRowOfNamedSection(sheet, "@@ProductionFlowrate@@", 0, 0, tableFirstColumn);
            // A marker found at row 0 counts as not found, so that row is never relabelled.
            if (productionFlowrateRow > 0 && !productionFacility.Properties["OilCase"].ToBoolean())
            {
                Cell productionFlowrateCell = sheet.Cells[productionFlowrateRow, tableFirstColumn];
                // The note refers to the bound property by name, so swapping the name switches the
                // row from liquid flow to gas flow.
                productionFlowrateCell.Note = productionFlowrateCell.Note.Replace("HCLiquidFlow", "GasFlow");
            }

            OilProcessing oilProcessing = productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing) as OilProcessing;
            // oil processing
            int templateRow = 0;
            int templateColumnFirst = 8;
            ResizeOilProcessing(sheet, oilProcessing, templateRow, templateColumnFirst);

            ProductionFacilityUtilities productionFacilityUtilities = (ProductionFacilityUtilities)productionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities);
            // A missing utilities sub component is treated the same as having no steam generation.
            SteamGeneration steamGenerationSystems = productionFacilityUtilities?.SteamGeneration;
            if (steamGenerationSystems == null)
            {
                int startRow = FindFirstRowOfNamedSection(sheet, "@@STEAM_GENERATION@@", 0, 0, 2);
                if (startRow > 0)
                {
                    //If there are no Steam Generation Systems it removes the whole section
                    sheet.RemoveRows(startRow - 1, 7);
                }
            }

            // This may be null, in which case the chemical injection section is removed.
            ChemicalInjectionAndStorage chemicalInjection = productionFacilityUtilities?.ChemicalInjectionAndStorage;
            ResizeChemicalInjection(sheet, chemicalInjection);
        }

        /// <summary>
        /// Resizes the oil processing table.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        /// <param name="oilProcessing">The oil processing.</param>
        /// <param name="oilProcessingTableFirstColumn">The oil processing table first column.</param>
        /// <param name="oilProcessingTableLastColumn">The oil processing table last column.</param>
        private static void ResizeOilProcessing(SheetView sheet, OilProcessing oilProcessing, int oilProcessingTableFirstColumn, int oilProcessingTableLastColumn)
        {
            int startRow = FindFirstRowOfNamedSection(sheet, "@@OIL_PROCESSING_MIXER@@", 0, 0, oilProcessingTableFirstColumn);
            if (startRow > 0)
            {
                if (oilProcessing != null)
                {
                    var mixers = oilProcessing.GetOrderedMixerList();
                    if (mixers.Any())
                    {
                        //mixer section start
                        int mixerSectionStart = startRow + 3;
                        foreach (OilProcessingMixer mixer in mixers)
                        {
                            var mixerEquipmentList = oilProcessing.GetStreamletEquipment(mixer);
                            // Mixers with no streamlet equipment get no block at all.
                            if (mixerEquipmentList.Any())
                            {
                                //Add a section for the mixer
                                const int templateMixerSectionLength = 3; //Length of the template section
                                sheet.AddRows(mixerSectionStart, templateMixerSectionLength); //add rows for mixer section
                                for (int i = 0; i < templateMixerSectionLength; i++)
                                {
                                    //copy cell info and replace the "[mixer]" with the mixer name
                                    CopyRowCells(sheet, startRow + i, mixerSectionStart + i, "[mixer]", mixer.Name);
                                }

                                //Add a section for each Separator
                                const string separatorPlaceHolder = "[separator]";
                                const string separatorDisplayName = "Separator";
                                var separatorList = mixerEquipmentList.OfType<Separator>();
                                int numberOfAddedSeparators = AddMixerEquipment(sheet, separatorList, separatorPlaceHolder, separatorDisplayName, mixerSectionStart + 1);

                                //Add a section for each HeatExchanger
                                const string heatExchangerPlaceHolder = "[heatexchanger]";
                                const string heatExchangerDisplayName = "Heat exchanger";
                                var heatExchangerList = mixerEquipmentList.OfType<HeatExchanger>();
                                // The separator template row was removed after copying, so the
                                // heat exchanger template now sits at its original offset of 2,
                                // shifted down by the added separators and up by one. For example,
                                // with 2 separators it sits at mixerSectionStart + 3.
                                int numberOfAddedHeatExchangers = AddMixerEquipment(sheet, heatExchangerList, heatExchangerPlaceHolder, heatExchangerDisplayName, mixerSectionStart + 2 + numberOfAddedSeparators - 1);
                                
                                //Add border to the last added line of the current mixer section
                                int lastRow = mixerSectionStart + numberOfAddedSeparators + numberOfAddedHeatExchangers;
                                for (int col = oilProcessingTableFirstColumn; col <= oilProcessingTableLastColumn; col++)
                                {
                                    Cell cell = sheet.Cells[lastRow, col];
                                    // Inserts "b" at the start of an existing Border attribute in
                                    // the note. Notes without Border=" are left unchanged.
                                    cell.Note = cell.Note.Replace("Border=\"", "Border=\"b");
                                }

                                // The next mixer block starts directly below this one.
                                mixerSectionStart = lastRow + 1; //new mixerSection position to start copying
                            }
                        }
                    }
                }

                //Finally remove rows for the template
                const int templateMixerRowCount = 3;
                // The template rows sit above every generated block, so removing them moves all
                // the generated blocks up by three rows. This also runs when oilProcessing is null
                // or has no mixers, leaving the section empty.
                sheet.RemoveRows(startRow, templateMixerRowCount);
            }
        }

        /// <summary>
        /// Adds the rows to the report for each equipment in the provided list.
        /// </summary>
        /// <param name="sheet">The sheet.</param>
        /// <param name="equipmentList">The equipment list.</param>
        /// <param name="templateEquipmentPlaceholder">The template equipment placeholder.</param>
        /// <param name="equipmentDisplayName">The equipment display name.</param>
        /// <param name="templateRow">The template row.</param>
        /// <returns>Number of equipment copied</returns>
        private static int AddMixerEquipment(SheetView sheet, IEnumerable<QFieldDevSubComponent> equipmentList, string templateEquipmentPlaceholder, string equipmentDisplayName, int templateRow)
        {
            int numberOfCopiedEquipments = 0;
            if (equipmentList.Any())
            {
                foreach (QFieldDevSubComponent equipment in equipmentList)
                {
                    numberOfCopiedEquipments++;
                    // Copies go below the template, which stays at templateRow as the copy source.
                    // The first copy lands at templateRow + 1.
                    int rowIndex = templateRow + numberOfCopiedEquipments;
                    //copy cell info and replace the placeholder with the equipment name
                    sheet.AddRows(rowIndex, 1);
                    CopyRowCells(sheet, templateRow, rowIndex, templateEquipmentPlaceholder, equipment.Name);
                    // Column 0 is numbered per mixer and per equipment type, starting at 1.
                    sheet.Cells[rowIndex, 0].Text = $"{equipmentDisplayName} {numberOfCopiedEquipments}";
                }
            }

            // Removing the template moves every copy up one row, so the copies end up starting at
            // templateRow.
            sheet.RemoveRows(templateRow, 1); //always remove template even if no equipment is present

            return numberOfCopiedEquipments;
        }

        /// <summary>
        /// Resizes the chemical injection.
        /// </summary>
        /// <param name="sheet">The page.</param>
        /// <param name="chemicalInjection">The chemical injection.</param>
        private static void ResizeChemicalInjection(SheetView sheet, ChemicalInjectionAndStorage chemicalInjection)
        {
            int chemicalInjectionSectionRow = FindFirstRowOfNamedSection(sheet, "@@CHEMICAL_INJECTION_GROUPS@@", 0, 0, 0);
            if (chemicalInjection == null)
            {
                if (chemicalInjectionSectionRow > 0)
                {
                    //If there is no Chemical Injection Group it removes the whole section
                    sheet.RemoveRows(chemicalInjectionSectionRow - 2, 4);
                }

            }
            else
            {
                if (chemicalInjectionSectionRow > 0)
                {
                    int currentRow = chemicalInjectionSectionRow;

                    //Foreach group we need to create a row
                    foreach (ChemicalInjectionGroup group in chemicalInjection.SubProject.Components.OfType<ChemicalInjectionGroup>())
                    {
                        var groupComponent = (QFieldDevComponent) group;
                        string groupName = groupComponent.Name;

                        //Foreach system we need to create a row
                        foreach (ChemicalInjectionSystem system in groupComponent.SubProject.Components.OfType<ChemicalInjectionSystem>())
                        {
                            string systemName = ((QFieldDevComponent) system).Name;
                            // The row is advanced before insertion, so each system row goes below
                            // the previous one and the template row at chemicalInjectionSectionRow
                            // stays in place as the copy source.
                            currentRow ++;
                            sheet.AddRows(currentRow, 1);
                            // Both the group and the system placeholders are replaced in a single
                            // copy.
                            CopyRowCells(sheet, chemicalInjectionSectionRow, currentRow, "[Group]", groupName, "[System]", systemName);
                        }
                    }

                    // Removing the template moves the generated rows up by one. With no groups or
                    // systems, only the template row disappears.
                    sheet.RemoveRows(chemicalInjectionSectionRow, 1);
                }
            }
        }
    }
}
