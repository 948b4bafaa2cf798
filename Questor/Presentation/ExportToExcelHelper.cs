/*
 * Assembles a FarPoint Spread workbook that exports a field development project to Excel.
 * GetAllExcelReportSections builds, in a fixed order, the list of report items this project can
 * offer. CreateExcelExportWorkbook then takes the items the caller picked and works out each one's
 * type to produce one or more sheets. A failing item is recorded in a failure list and the rest
 * still go ahead. Every sheet goes through AddSheetToWorkbook, which sets the same display and
 * print options on each and gives it a valid, unique name of at most 31 characters. Smaller
 * helpers build a default file name, save the workbook and place a bitmap over a block of cells.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint;
using FarPoint.Excel;
using ChartFX.WinForms;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Scheduling;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.CostSheet;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.CoreUI.UserNotes;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Holds no fields, so every call works only on the project, item list and workbook passed in;
    /// the workbook is threaded through the helpers and filled in place.
    /// </summary>
    internal static class ExportToExcelHelper
    {
        /// <summary>
        /// Builds a save-as name from the project name. It cuts the name to 200 characters, turns
        /// every period into a space so the only dot left separates the extension, appends the
        /// extension and then strips characters not allowed in file names. Example: "Field A.v2"
        /// with "xls" gives "Field A v2.xls", less any invalid characters.
        /// </summary>
        internal static string CreateDefaultFileName(string projectName, string extension)
        {
            string defaultFilename = projectName;
            // The cut is made before the extension is added, so the result can run past 200
            // characters by the extension length plus one.
            if (projectName.Length > 200)
            {
                defaultFilename = projectName.Substring(0, 200);
            }
            // Periods are replaced after the cut, so a period sitting beyond character 200 never
            // reaches this step.
            defaultFilename = defaultFilename.Replace('.', ' ');
            defaultFilename = defaultFilename + "." + extension;
            // Validation runs last so that it also covers the extension text supplied by the
            // caller.
            defaultFilename = FileNameValidator.ReplaceInvalidFileChars(defaultFilename, FileNameValidator.FileNameValidationType.PlainFileName);
            return defaultFilename;
        }

        internal static ReportItem[] GetAllExcelReportSections(Domain.Project.QFieldDevProject Project)
        {
            // With no schematic, the field schematic sheet is never offered.
            return GetAllExcelReportSections(Project, null);
        }

        /// <summary>
        /// The order of the Add calls below is the order in which sections are offered. The project
        /// summary, production profile and at most one schematic entry are the only items not tied
        /// to a project condition.
        /// </summary>
        internal static ReportItem[] GetAllExcelReportSections(Domain.Project.QFieldDevProject Project, Schematic schMain)
        {
            var availableItemList = new List<ReportItem>();

            // The project summary is always the first item.
            availableItemList.Add(new OverallWorksheetReportItem("Project summary", ProjectSummaryReportSection.CreateWorksheet(Project.FieldDevProfile)));

            // The metrics sheet is offered only when the metrics report creator says it is
            // available for this project.
            if (MetricsReportCreator.MetricsReportIsAvailable(Project))
            {
                availableItemList.Add(new ProjectMetricsWorksheetReportItem("Project metrics", Project));
            }
            // Only include field schematic if schematic exists
            if (schMain != null)
            {
                // Only non-null info boxes are counted. The schematic is offered when there is at
                // least one such box or at least one node, so an empty canvas adds nothing.
                int canvasInfoBoxesCount = 0;
                foreach (CanvasInfoBox CIB in schMain.CanvasInfoBoxes)
                {
                    if (CIB != null)
                        canvasInfoBoxesCount++;
                }
                if (canvasInfoBoxesCount > 0 || schMain.Nodes.Count > 0) availableItemList.Add(new SchematicWorksheetReportItem("Field schematic", schMain));
            }

            var profileReport = frmProfile.CreateProfileReportSection(DomainManager.Instance(), Project);
            // The MainProduct property, read as a boolean, is passed to BuildWorksheet to choose
            // how the profile sheet is laid out.
            var mainProduct = Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
            var profileWorksheet = profileReport.BuildWorksheet(mainProduct);
            availableItemList.Add(new OverallWorksheetReportItem("Production profile", profileWorksheet));

            // One cost sheet object serves every cost summary worksheet built below.
            var costSheetVisual = new QCostSheet();
            // Each cost summary type that contains components adds a pair of sheets: the cost
            // summary and its decommissioning summary. The same four checks are repeated further
            // down to offer decommissioning scenarios.
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore))
            {
                availableItemList.Add(new OverallWorksheetReportItem("Cost summary offshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OffshoreSummary)));
                availableItemList.Add(new OverallWorksheetReportItem("Decomm cost summary offshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OffshoreDecommissioningSummary)));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore))
            {
                availableItemList.Add(new OverallWorksheetReportItem("Cost summary onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OnshoreSummary)));
                availableItemList.Add(new OverallWorksheetReportItem("Decomm cost summary onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OnshoreDecommissioningSummary)));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore))
            {
                availableItemList.Add(new OverallWorksheetReportItem("Cost summary LNG regas onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.LngRegasOnshoreSummary)));
                availableItemList.Add(new OverallWorksheetReportItem("Decomm summary LNG regas onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.LngRegasDecommissioningSummary)));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore))
            {
                availableItemList.Add(new OverallWorksheetReportItem("Cost summary LNG liquefaction onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.LngLiquefactionOnshoreSummary)));
                availableItemList.Add(new OverallWorksheetReportItem("Decomm summary LNG liquefaction onshore",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.LngLiquefactionDecommissioningSummary)));
            }
            // The combined and combined decommissioning summaries are offered only when the
            // project says a combined summary is required.
            if (Project.CostSummaryCombinedRequired())
            {
                bool isHealthEnergyProject = Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean();
                availableItemList.Add(new OverallWorksheetReportItem("Combined cost summary",
                    costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OverallSummary)));
                availableItemList.Add(new OverallWorksheetReportItem("Decomm combined summary",
                     costSheetVisual.CreateCostSummaryWorksheet(Project, CostSheet.SummaryReport.ReportTemplateType.OverallDecommissioningSummary)));
            }

            // This single Opex instance is shared by the emissions item, the investment profile,
            // the locked values and the OPEX segments, so they all report from the same object.
            Opex opex = new Opex(Project);

            if (GhgEmissions.IsReportAvailable(Project))
            {
                // The GHG emissions item keeps a reference to the shared opex rather than building
                // its own.
                availableItemList.Add(new GhgEmissionsWorksheetReportItem("GHG emissions", Project, opex));
            }

            // The investment profile is built on the same opex, so its figures follow the OPEX
            // sheets.
            InvestmentProfile investmentProfile = new InvestmentProfile(Project, opex);

            if (investmentProfile.IsSectionPresent(InvestmentProfileSectionType.Offshore))
            {
                // The style is set on a section of the shared investmentProfile object. The report
                // item keeps that same object, so the summary-only style still applies when the
                // sheet is built later.
                investmentProfile.GetSection(InvestmentProfileSectionType.Offshore).Style = InvestmentProfileSheetStyle.SummaryOnly;

                availableItemList.Add(new InvestmentProfileWorksheetReportItem("Investment profile offshore", InvestmentProfileSectionType.Offshore, investmentProfile));
            }
            if (investmentProfile.IsSectionPresent(InvestmentProfileSectionType.Onshore))
            {
                investmentProfile.GetSection(InvestmentProfileSectionType.Onshore).Style = InvestmentProfileSheetStyle.SummaryOnly;
                availableItemList.Add(new InvestmentProfileWorksheetReportItem("Investment profile onshore", InvestmentProfileSectionType.Onshore, investmentProfile));
            }
            if (investmentProfile.IsSectionPresent(InvestmentProfileSectionType.LngRegas))
            {
                investmentProfile.GetSection(InvestmentProfileSectionType.LngRegas).Style = InvestmentProfileSheetStyle.SummaryOnly;
                availableItemList.Add(new InvestmentProfileWorksheetReportItem("Investment profile regas", InvestmentProfileSectionType.LngRegas, investmentProfile));
            }
            if (investmentProfile.IsSectionPresent(InvestmentProfileSectionType.Summary))
            {
                investmentProfile.GetSection(InvestmentProfileSectionType.Summary).Style = InvestmentProfileSheetStyle.SummaryOnly;
                availableItemList.Add(new InvestmentProfileWorksheetReportItem("Investment profile combined", InvestmentProfileSectionType.Summary, investmentProfile));
            }

            // The project costs sheet is built now, with false as the second argument, and only
            // when project costs are enabled.
            if (Project.ProjectCost.IsEnabled)
            {
                FarPoint.Win.Spread.SheetView sheet = ProjectCostsReportSection.CreateWorksheet(Project.ProjectCost, false);
                availableItemList.Add(new OverallWorksheetReportItem("Project costs", sheet));
            }

            //Project notes
            var projectNotes = new ProjectNotes(Project);
            // Notes are offered only when the project has some; the item wraps the notes' main
            // sheet.
            if (!projectNotes.IsEmpty)
            {
                availableItemList.Add(new OverallWorksheetReportItem("Project notes", projectNotes.MainSheet));
            }

            // Locked values are offered only for a locked project. They are built on the same opex
            // and investment profile used above.
            if (frmSchematic.IsProjectLocked(Project))
            {
                LockedValues lockedValues = new LockedValues(Project, opex, investmentProfile, true);
                availableItemList.Add(new LockedValuesWorksheetReportItem("Locked values", lockedValues));
            }

            // Each call replaces the project's message list with a newly built QMessageList. The
            // message sheet is offered only when that list holds at least one message.
            Project.MessageList = new QMessageList(Project);
            if (Project.MessageList != null && ((QMessageList)Project.MessageList).MessageCount > 0)
            {
                availableItemList.Add(new OverallWorksheetReportItem("Message list", QMessageReportSection.BuildWorksheet(Project)));
            }

            // Only top-level components that implement IQCostEngine are offered, one item each,
            // labelled by Alias. Which of a component's sheets get exported is decided later by
            // the item's selection flags.
            foreach (QFieldDevComponent component in Project.Components)
            {
                if (component is IQCostEngine)
                {
                    availableItemList.Add(new ComponentReportItem(component.Alias, component));
                }
            }

            // Each segment is added only when opex includes it; the combined OPEX summary comes
            // last.
            AddOpexSegment(availableItemList, opex, OpexSegmentType.Offshore, "OPEX offshore");
            AddOpexSegment(availableItemList, opex, OpexSegmentType.Onshore, "OPEX onshore");
            AddOpexSegment(availableItemList, opex, OpexSegmentType.LngRegas, "OPEX LNG regasification");
            AddOpexSegment(availableItemList, opex, OpexSegmentType.LngLiquefaction, "OPEX LNG liquefaction");
            AddOpexSegment(availableItemList, opex, OpexSegmentType.Combined, "OPEX summary");

            //All project types
            Schedule projSchedule = Project.Scheduling as Schedule;
            // A project without a Schedule object gets a new one that runs Calculate. An existing
            // schedule is instead recalculated with CalculateFully, which changes the project's
            // own schedule as a side effect.
            if (projSchedule == null)
            {
                projSchedule = new Schedule(Project);
                projSchedule.Calculate();
            }
            else
            {
                projSchedule.CalculateFully();
            }
            // The Gantt chart and the CAPEX breakdown are offered only when the schedule finds a
            // main project component.
            if (projSchedule.MainProjectComponent() != null)
            {
                availableItemList.Add(new SchedulingGanttExportItem("Schedule Gantt chart", projSchedule));
                availableItemList.Add(new SchedulingBreakdownExportItem("Schedule CAPEX breakdown", projSchedule));
            }

            // These checks repeat the cost summary checks above, mapping each cost summary type to
            // its licence type, so a decommissioning scenario appears only alongside its cost
            // summaries.
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore))
            {
                availableItemList.Add(new DecommissioningExportItem("Offshore decomm scenario", Project, LicenceType.Offshore));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore))
            {
                availableItemList.Add(new DecommissioningExportItem("Onshore decomm scenario", Project, LicenceType.Onshore));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore))
            {
                availableItemList.Add(new DecommissioningExportItem("LNG regasification decomm scenario", Project, LicenceType.LngRegas));
            }
            if (Project.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore))
            {
                availableItemList.Add(new DecommissioningExportItem("LNG liquefaction decomm scenario", Project, LicenceType.LngLiquefaction));
            }

            // A new array is returned, so callers can filter or reorder it without touching this
            // list.
            return availableItemList.ToArray();
        }

        /// <summary>
        /// Adds an OPEX item for one segment only if opex includes that segment; otherwise the list
        /// is left unchanged.
        /// </summary>
        private static void AddOpexSegment(List<ReportItem> availableItemList, Opex opex, OpexSegmentType type, string description)
        {
            if (opex.IncludesSegment(type))
            {
                availableItemList.Add(new OpexExportItem(description, opex, type));
            }
        }

        /// <summary>
        /// Turns the selected items into one workbook. A null selection returns a null workbook and
        /// an empty failure array. Null entries are skipped. Items are matched in this order:
        /// OverallWorksheetReportItem, OpexExportItem, SchedulingExportItem, ComponentReportItem,
        /// DecommissioningExportItem. An item of any other type adds nothing and records no
        /// failure.
        /// </summary>
        internal static FpSpread CreateExcelExportWorkbook(ReportItem[] SelectedItemList, out string[] FailureList)
        {
            FpSpread workbook = null;
            // Declared outside the loop, so a caught exception is reported under whatever name
            // itemName last held.
            string itemName = string.Empty;
            List<string> failureList = new List<string>();

            if (SelectedItemList != null)
            {
                workbook = new FpSpread();

                foreach (ReportItem item in SelectedItemList)
                {
                    if (item != null)
                    {
                        // Each item gets its own try, so one failing sheet is logged and the rest
                        // are still exported.
                        try
                        {
                            OverallWorksheetReportItem worksheetReportItem = item as OverallWorksheetReportItem;
                            if (worksheetReportItem != null)
                            {
                                itemName = worksheetReportItem.Name;
                                // Whole-sheet items keep the default options, so protection and
                                // frozen rows stay as built.
                                AddSheetToWorkbook(workbook, worksheetReportItem.Worksheet, itemName, failureList);
                            }
                            else
                            {
                                OpexExportItem opexItem = item as OpexExportItem;
                                if (opexItem != null)
                                {
                                    itemName = opexItem.Name;

                                    SheetView sheet = opexItem.Worksheet;
                                    AddSheetToWorkbook(workbook, sheet, itemName, failureList);
                                }
                                else
                                {
                                    SchedulingExportItem schedulingItem = item as SchedulingExportItem;
                                    if (schedulingItem != null)
                                    {
                                        itemName = schedulingItem.Name;

                                        SheetView sheet = schedulingItem.Worksheet;
                                        AddSheetToWorkbook(workbook, sheet, itemName, failureList);
                                    }
                                    else
                                    {
                                        ComponentReportItem componentReportItem = item as ComponentReportItem;
                                        if (componentReportItem != null)
                                        {
                                            // Component sheets are named from the Alias plus a
                                            // suffix. The flags are independent, so one component
                                            // can add several sheets, always in this order:
                                            // inputs, costs, decomm inputs, decomm costs,
                                            // equipment.
                                            QFieldDevComponent component = componentReportItem.Component;
                                            string datasheetName = component.Alias;

                                            if (componentReportItem.InputSheetSelected)
                                            {
                                                itemName = datasheetName + " inputs";
                                                // The third argument is false here and true for the
                                                // decommissioning inputs below, which is how the
                                                // same template call yields both input sheets.
                                                SheetView inputSheet = ReportTools.CreateWorksheetFromTemplate(component, false, false);
                                                // A null input sheet is skipped quietly, without an
                                                // entry in the failure list.
                                                if (null != inputSheet)
                                                {
                                                    // Input sheets are added unprotected and with no
                                                    // frozen rows, so the exported inputs can be edited
                                                    // and scrolled freely.
                                                    AddSheetToWorkbook(workbook, inputSheet, itemName, failureList, true, true);
                                                }
                                            }
                                            if (componentReportItem.CostSheetSelected)
                                            {
                                                // An empty parent name makes the top-level cost
                                                // sheet carry only the component's alias. Nested
                                                // sheets build their names from it.
                                                string ParentsName = string.Empty;
                                                ExportComponentCostsToExcel(component, ParentsName, workbook, failureList);
                                            }
                                            if (componentReportItem.DecommInputSheetSelected)
                                            {
                                                itemName = datasheetName + " decomm inputs";
                                                SheetView inputSheet = ReportTools.CreateWorksheetFromTemplate(component, false, true);
                                                if (null != inputSheet)
                                                {
                                                    AddSheetToWorkbook(workbook, inputSheet, itemName, failureList, true, true);
                                                }
                                            }
                                            if (componentReportItem.DecommCostSheetSelected)
                                            {
                                                itemName = datasheetName + " decomm costs";
                                                AddSheetToWorkbook(workbook,
                                                                    QCostSheet.CreateWorksheet(component, false, true),
                                                                    itemName,
                                                                    failureList,
                                                                    true,
                                                                    false);
                                            }
                                            if (componentReportItem.EquipmentListSelected)
                                            {
                                                itemName = datasheetName + " equipment";
                                                // The equipment list is produced only for components
                                                // implementing IEquipmentList; a selected flag on
                                                // any other component adds nothing.
                                                if (component is IEquipmentList)
                                                {
                                                    SheetView equipmentListSheet = EquipmentListSheet.CreateWorksheet(((IEquipmentList)component).GetEquipmentList(), false);
                                                    if (equipmentListSheet == null)
                                                    {
                                                        // Unlike the input sheets, a null equipment sheet is
                                                        // logged as a failure.
                                                        failureList.Add(itemName + ": Unable to create equipment list sheet");
                                                    }
                                                    else
                                                    {
                                                        AddSheetToWorkbook(workbook, equipmentListSheet, itemName, failureList, true, false);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Decommissioning graphs
                                            DecommissioningExportItem decommExportItem = item as DecommissioningExportItem;
                                            if (decommExportItem != null)
                                            {
                                                itemName = decommExportItem.Name;
                                                // Decommissioning scenario sheets keep their
                                                // protection and frozen rows, but their custom names
                                                // are cleared before the sheet is added.
                                                AddSheetToWorkbook(workbook,
                                                                   decommExportItem.Worksheet,
                                                                   itemName,
                                                                   failureList,
                                                                   false,
                                                                   false,
                                                                   true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // Failures read as "name: message", for example "Pump costs:
                            // <exception message>".
                            string failureMessage = itemName + ": " + exp.Message;
                            failureList.Add(failureMessage);
                        }
                    }
                }
            }

            // The out array is always set and never null, even when there is no workbook.
            FailureList = failureList.ToArray();
            return workbook;
        }

        /// <summary>
        /// Add costsheet to Excel workbook
        /// Call this function recursively if the component consists of subcomponents themselves.
        /// </summary>
        private static void ExportComponentCostsToExcel(QFieldDevComponent qfdc, string ParentsName, FpSpread Workbook, List<string> failureList)
        {
            // Adds the cost sheets for one component, then walks its subcomponents. The order is:
            // main cost sheet, the man-hour detail sheets (fabrication, prefabrication,
            // construction), the subcomponents depth-first, and last the extra sheet if the
            // component provides one.
            string itemName, actualComponentName;
            if (ParentsName.Length == 0)
            {
                actualComponentName = qfdc.Alias;
            }
            else
            {
                // Names build a path joined by " - ". Example: "Jacket" holding "Pile" gives
                // "Jacket - Pile costs". Long paths are later cut to 31 characters and may then
                // get a " (n)" suffix to stay unique.
                actualComponentName = ParentsName + " - " + qfdc.Alias;
            }
            itemName = actualComponentName + " costs";
            // The component's cost sheet is added unprotected and keeps its frozen rows.
            AddSheetToWorkbook(Workbook, QCostSheet.CreateWorksheet(qfdc, false, false), itemName, failureList, true, false);
            // Seek any CostSheetManHoursSubSheets to export
            bool fabrication = false;
            bool prefabrication = false;
            bool construction = false;
            // Each of the three detail flags adds its own sheet, built from the same component and
            // named by its stage.
            if (qfdc is IComponentHasManHoursSubCostSheetsGeneral)
            {
                fabrication = (qfdc as IComponentHasManHoursSubCostSheetsGeneral).Fabrication;
                prefabrication = (qfdc as IComponentHasManHoursSubCostSheetsGeneral).Prefabrication;
                construction = (qfdc as IComponentHasManHoursSubCostSheetsGeneral).Construction;
                if (true == fabrication)
                {
                    itemName = actualComponentName + " fabrication detail";
                    AddSheetToWorkbook(Workbook, QCostSheetManHoursSubSheet.CreateWorksheet(qfdc, false, "Fabrication"), itemName, failureList, true, false);
                }
                if (true == prefabrication)
                {
                    itemName = actualComponentName + " prefabrication detail";
                    AddSheetToWorkbook(Workbook, QCostSheetManHoursSubSheet.CreateWorksheet(qfdc, false, "Prefabrication"), itemName, failureList, true, false);
                }
                if (true == construction)
                {
                    itemName = actualComponentName + " construction detail";
                    AddSheetToWorkbook(Workbook, QCostSheetManHoursSubSheet.CreateWorksheet(qfdc, false, "Construction"), itemName, failureList, true, false);
                }
            }
            // Subcomponents are exported before the extra sheet, so their sheets come right after
            // this component's detail sheets.
            SeekAndExportSubComponentsWithCostSheets(qfdc, actualComponentName, Workbook, failureList);

            ICostReportExtra iCRE = qfdc as ICostReportExtra;
            if (iCRE != null)
            {
                // The extra sheet comes from the same template helper, using the component's
                // ICostReportExtra view.
                SheetView extraWorkSheet = ReportTools.CreateWorksheetFromTemplate(iCRE as ICostReportExtra, false);
                // The suffix is appended with no separator, so any spacing must come from
                // SheetNameSuffix itself.
                string nameExtra = actualComponentName + iCRE.SheetNameSuffix;
                AddSheetToWorkbook(Workbook, extraWorkSheet, nameExtra, failureList, true, false);
            }
        }
        /// <summary>
        /// Need to extract this as annoyingly when it was in the ExportComponentCostsToExcel function 
        /// it kept being run before the main cost inputs worksheet because the function exited on the 
        /// if (true == fabrication) clause.  We don't necessarily need the subworksheets to be run before
        /// the component sheets, but it does help with QA confidence.
        /// </summary>
        private static void SeekAndExportSubComponentsWithCostSheets(QFieldDevComponent component, string componentName, FpSpread workbook, List<string> failureList)
        {
            // Components with no sub-project end the walk here.
            if (null != component.SubProject)
            {
                foreach (QFieldDevSubComponent subComp in component.SubProject.SubComponents)
                {
                    // A subcomponent with its own cost sheet gets the full export, with this path
                    // as its parent name.
                    if (subComp.HasCostSheet)
                    {
                        ExportComponentCostsToExcel(subComp, componentName, workbook, failureList);
                    }
                    else
                    {
                        // A subcomponent without a cost sheet adds no sheet and nothing to the
                        // path. Its children are searched with the same name, so A containing B
                        // (no cost sheet) containing C gives "A - C costs".
                        SeekAndExportSubComponentsWithCostSheets(subComp, componentName, workbook, failureList);
                    }
                }
            }
        }

        /// <summary>
        /// Public entry point that names the sheet after its own SheetName. Failures go to a local
        /// list that is then dropped, so callers learn of a failure only through a negative return
        /// value.
        /// </summary>
        internal static int AddSheetToWorkbook(FpSpread workbook, SheetView InputSheet)
        {
            List<string> dummyFailList = new List<string>();
            return AddSheetToWorkbook(workbook, InputSheet, InputSheet.SheetName, dummyFailList);
        }
        private static int AddSheetToWorkbook(FpSpread workbook, SheetView InputSheet, string worksheetName, List<string> failureList)
        {
            // The defaults leave protection and frozen rows as they were.
            return AddSheetToWorkbook(workbook, InputSheet, worksheetName, failureList, false, false);
        }
        private static int AddSheetToWorkbook(FpSpread workbook, SheetView InputSheet, string worksheetName, List<string> failureList,
            bool unprotectSheet, bool noFrozenRows)
        {
            // By default custom names are kept.
            return AddSheetToWorkbook(workbook, InputSheet, worksheetName, failureList, unprotectSheet, noFrozenRows, false);
        }
        private static int AddSheetToWorkbook(FpSpread workbook, SheetView InputSheet, string worksheetName, List<string> failureList,
            bool unprotectSheet, bool noFrozenRows, bool RemoveCustomNames)
        {
            // The passed SheetView itself is changed before it is added, so the caller's sheet
            // object also loses its headers and gridlines.
            InputSheet.ColumnHeaderVisible = false;
            InputSheet.RowHeaderVisible = false;

            // Remove gridlines
            InputSheet.VerticalGridLine = new GridLine(GridLineType.None);
            InputSheet.HorizontalGridLine = new GridLine(GridLineType.None);

            // Remove headers in printing
            InputSheet.PrintInfo.ShowColumnHeader = PrintHeader.Hide;
            InputSheet.PrintInfo.ShowRowHeader = PrintHeader.Hide;
            // Remove Gridlines in printing
            InputSheet.PrintInfo.ShowGrid = false;
            // Printing settings to auto fit everything onto one page width
            InputSheet.PrintInfo.SmartPrintPagesWide = 1;
            // With at most one page wide and up to 100 pages tall, smart print shrinks wide sheets
            // to fit the width and lets long ones run on.
            InputSheet.PrintInfo.SmartPrintPagesTall = 100;
            InputSheet.PrintInfo.UseSmartPrint = true;

            // Set the focus to be the first cell on import/activation
            InputSheet.SetActiveCell(0, 0);
            // Remove the custom names such that when copying sheets using anything but 'move sheet' the custom names are not duplicated.
            if (RemoveCustomNames) InputSheet.ClearCustomNames();

            // A negative index from Add is treated as failure. The name is set only after the
            // sheet is in the workbook, which is why the uniqueness check leaves out the last
            // sheet.
            int sheetIndex = workbook.Sheets.Add(InputSheet);
            if (sheetIndex < 0)
            {
                failureList.Add(worksheetName + ": Unable to create sheet");
            }
            else
            {
                // Renaming goes through the sheets collection at the returned index, so it acts on
                // the sheet the workbook now holds.
                workbook.Sheets[sheetIndex].SheetName = EnsureWorksheetNameUnique(workbook, worksheetName);
                if (unprotectSheet) workbook.Sheets[sheetIndex].Protect = false;
                // Setting the frozen row count to 0 lets the whole sheet scroll.
                if (noFrozenRows) workbook.Sheets[sheetIndex].FrozenRowCount = 0;
            }

            // Callers get the new sheet's index, or a negative value when Add failed.
            return sheetIndex;
        }

        internal static void SaveFarpointWorkbookAsExcel(FpSpread Workbook, string FileName)
        {
            // Passes the file name straight to the Spread control's Excel export.
            Workbook.SaveExcel(FileName);
        }

        // Excel sheet names are limited in name length and have some prohibited characters:
        // ':', '\', '/', '?', '*', '[', or ']'
        private static string EnsureWorksheetNameUnique (FpSpread Workbook, string DesiredWorksheetName)
        {
            // Replace double spaces with single ones before checking for uniqueness
            string SheetName = GetValidName(DesiredWorksheetName.Replace("  ", " "));

            // Every pair of spaces becomes one and the name is made valid first. If that name
            // clashes, UniqueSheetName receives the space-collapsed but otherwise raw name and
            // makes each candidate valid itself.
            if (!IsNameUnique(Workbook, SheetName))
            {
                // Append numbers when more than one sheet has the same name
                SheetName = UniqueSheetName(Workbook, DesiredWorksheetName.Replace("  ", " "));
            }
            return SheetName;
        }

        /// <summary>
        /// Adds " (i)" with i counting up from 1 until the name is unique, cutting the base so the
        /// total stays within 31 characters. A name ending in " costs", " inputs" or " detail"
        /// (case-insensitive) remembers a short postfix, so a label cut off by truncation can be
        /// put back before the number.
        /// </summary>
        private static string UniqueSheetName(FpSpread Workbook, String DesiredWorksheetName)
        {
            string ShortSheetName = DesiredWorksheetName;
            int i = 0; // No. of non-unique name instances found
            int OrigNameLength = DesiredWorksheetName.Length;
            string Postfix = "";

            // Acceptable but unwanted ways of appending a number to a worksheet name
            if (OrigNameLength >= 6 && DesiredWorksheetName.Substring(OrigNameLength - 6, 6).ToLower().CompareTo(" costs") == 0) { Postfix = " cost"; }
            else if (OrigNameLength >= 7 && DesiredWorksheetName.Substring(OrigNameLength - 7, 7).ToLower().CompareTo(" inputs") == 0) { Postfix = " input"; }
            else if (OrigNameLength >= 7 && DesiredWorksheetName.Substring(OrigNameLength - 7, 7).ToLower().CompareTo(" detail") == 0) { Postfix = " detail"; }

            // The postfix length is kept apart from the name so each candidate can reserve room
            // for both the postfix and the number.
            int PostfixLength = Postfix.Length;

            // If longer than 31 chars, truncate worksheet name to 31 chars
            // otherwise Excel fails to save sheet name properly.
            if (OrigNameLength > 31) { OrigNameLength = 31; };
            // If removing requested postfix will enable it to fit, allow postfix to be removed.
            if (OrigNameLength + PostfixLength < 31) { Postfix = ""; PostfixLength = 0; }

            // Example: "Well costs" has 10 characters; 10 + 5 is under 31, so the postfix is
            // dropped and the candidates are "Well costs (1)", "Well costs (2)" and so on. For the
            // 31-character "VeryLongComponentNameHere costs", the postfix is kept: i = 1 reserves
            // 9 characters, leaving 22, and gives "VeryLongComponentNameH cost (1)".
            do
            {
                i += 1;
                int NumberSize;
                // NumberSize counts the postfix plus " (", the digits of i and ")".
                if (i < 10) { NumberSize = PostfixLength + 4; } // becomes ' (n)' where n=0..9
                else if (i < 100) { NumberSize = PostfixLength + 5; } // becomes ' (nn)' where nn=10..99
                else if (i < 1000) { NumberSize = PostfixLength + 6; } // becomes ' (nnn)' where nnn=100..999
                else { NumberSize = PostfixLength + 7; } // becomes ' (nnnn)' where nnnnn=1000..9999

                // Starts from the capped original length and shrinks only when postfix plus number
                // would push past 31.
                int RequiredLength = OrigNameLength;
                // If making name unique causes it to still be longer than required
                // then truncate name to as many characters as possible (as Excel objects to
                // any names longer than 31 characters.  Just blindly doing a 
                // Substring(0,...) truncation is insufficient because we don't
                // know whether name has been truncated by now or not.
                if ((RequiredLength + NumberSize) > 31) { RequiredLength = 31 - (NumberSize); }
                // Build up new tab name, dropping the postfix if it is both unwanted and unimportant
                ShortSheetName = DesiredWorksheetName.Substring(0, RequiredLength) + Postfix + " (" + i.ToString() + ")";
                // In case of accidental selection of multiple sheets with no highlight of which sheets 
                // are currently selected and you have shortened sheet 'A B  C D' to 'A B  C D (1)', ensure name
                // is free of any double spaces.  Needed otherwise cannot copy this
                // new sheet because there is already a sheet with this 'new' name!
                ShortSheetName = ShortSheetName.Replace("  ", " ");
                // Ensure no prohibited characters nor trailing apostrophe.
                ShortSheetName = GetValidName(ShortSheetName);
            } while (!IsNameUnique(Workbook, ShortSheetName)); // Required if more than 9 sheets of similar uniqueness exist.

            // The loop ends only when no earlier sheet has this name in any letter case.
            return ShortSheetName;
        }

        // Excel sheet names are limited in name length and have some prohibited characters:
        // ':', '\', '/', '?', '*', '[', or ']'
        // We replace these directly with their nearest lookalike or equivalent.
        private static string GetValidName(string sheetName)
        {
            string valid_name = sheetName;

            // The two arrays are paired by index: ':' becomes ';', '\' and '/' become '|', '*' and
            // '?' become '.', '[' becomes '{' and ']' becomes '}'. The arrays must stay the same
            // length and in matching order.
            char[] invalid_chars = { ':', '\\', '/', '*', '?', '[', ']' };
            char[] valid_chars = { ';', '|', '|', '.', '.', '{', '}' };
            for (int i = 0; i < invalid_chars.Length; i++)
            {
                valid_name = valid_name.Replace(invalid_chars[i], valid_chars[i]);
            }
            // Excel objects if name is more than 31 characters long.
            if (valid_name.Length > 31) { valid_name = valid_name.Substring(0, 31); }

            // Replacement happens before the cut to 31, so the result is both clean and within
            // length.
            return valid_name;
        }
        /// <summary>
        /// Compares case-insensitively against every sheet except the last one in the collection.
        /// That leaves out the sheet just added and being named. With one sheet, or none, the name
        /// always counts as unique.
        /// </summary>
        private static bool IsNameUnique(FpSpread Workbook, string SheetName)
        {
            bool NameIsUnique = true;
            int AllSheets = 0;

            foreach (SheetView TestSheet in Workbook.Sheets)
            {
                // increase counter to track how many sheets have been found
                AllSheets += 1;
                // check if this was the last sheet
                if (AllSheets == Workbook.Sheets.Count) { break; }
                // Passing true makes the compare ignore case, so "Costs" and "costs" count as the
                // same name.
                if (String.Compare(TestSheet.SheetName, SheetName, true) == 0)
                {
                    NameIsUnique = false;
                    break;
                }
            }

            return NameIsUnique;
        }

        /// <summary>
        /// Turns a cell into a merged image cell big enough for the bitmap. The row span is the
        /// bitmap height divided by the cell's row height, rounded up, plus one. Example: a 100 px
        /// image on 20-unit rows spans 5 + 1 = 6 rows.
        /// </summary>
        internal static void PutBitmapInSheet(Cell cell, System.Drawing.Bitmap bmp, bool insertRows)
        {
            // The cell's parent's parent is taken to be the sheet.
            SheetView sheet = (SheetView)cell.Parent.Parent;
            float rowHeight = cell.Row.Height;
            int rowsToSpan = (int)Math.Ceiling((double)bmp.Height / (double)rowHeight) + 1;

            // insert new rows to go in behind our image
            if (insertRows)
            {
                int numberRowsToInsert = rowsToSpan;
                // Rows are inserted at the cell's own row index, so existing content from that row
                // down moves below the image block.
                sheet.Rows.Add(cell.Row.Index, numberRowsToInsert);
                // The inserted rows take on the style of the rows above and below so we need to update them
                // back to the style you'd expect in the main body.
                sheet.Cells[cell.Row.Index, 0, cell.Row.Index + numberRowsToInsert, sheet.ColumnCount - 1].StyleName = sheet.Cells[cell.Row.Index - 1, 0].StyleName;
            }

            // We need to reset the span to whatever is appropriate for our new data-size
            cell.RowSpan = rowsToSpan;

            // The column span is worked out from the cell's own row and the bitmap width.
            int colSpan = GetColumnsToSpan(cell, bmp.Width);
            cell.ColumnSpan = colSpan;

            // An image cell type lets the cell value below draw as a picture.
            cell.CellType = new ImageCellType(FarPoint.Win.RenderStyle.Normal);

            cell.Value = bmp;
            
            // Colour printing is switched on for the whole sheet so the image keeps its colours on
            // paper.
            sheet.PrintInfo.ShowColor = true;
        }

        /// <summary>
        /// Adds column widths from the cell's column onward until they reach the image width or the
        /// columns run out. The result is one more than the columns stepped over, and never below
        /// 1. Example: starting at column 2 with 64-wide columns and a 150-wide image, the sum
        /// reaches 192 at i = 5, so it returns 4.
        /// </summary>
        private static int GetColumnsToSpan(Cell cell, int widthInPixels)
        {
            SheetView sheet = (SheetView)cell.Parent.Parent;
            double colWidths = 0.0;
            int i = cell.Column.Index;
            int max = sheet.ColumnCount;
            // Stopping at ColumnCount keeps the span from running past the last column, even for a
            // very wide image.
            while (colWidths < widthInPixels && i < max)
            {
                colWidths += sheet.Cells[cell.Row.Index, i].Column.Width;
                i++;
            }
            return Math.Max(1, i - cell.Column.Index + 1);
        }
    }
}
