using System;
using System.IO;
using System.Linq;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;
using RalnoTo.Questor.Presentation.CustomControl;
using Xunit;

namespace Questor.Tests.Reports
{
    /// <summary>
    /// An offshore project with a user-defined component costed at 3 x 1,000: the cost summary
    /// report, the Excel export and the user-defined library carry that figure. Each begins behind
    /// the licence check (the component's sheet) and the printer check (the reports).
    /// </summary>
    [Collection("Unit database")]
    public class ReportsTests
    {
        private readonly QFieldDevProject _project;
        private readonly QFieldDevComponent _userDefined;

        public ReportsTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            _project = new QFieldDevProject("Field", new ProductionProfileFactory().Create());
            _userDefined = Place(ComponentType.USERDEFINED);
            // What the cost sheet does when a quantity and a unit rate are typed in.
            QCostValue equipment = ((IQCostEngine)_userDefined).RootCostValue.ReturnQCostValue("Equipment01");
            equipment.Quantity = 3;
            equipment.LockQuantity = true;
            equipment.UnitRate = 1000;
            equipment.LockUnitRate = true;
            _userDefined.CostSheetChanged();
        }

        // As schMain_AddNodeFinished places a component.
        private QFieldDevComponent Place(ComponentType type) => Domain.ProjectCostsTests.Place(_project, type);

        // A click on a button of the sheet.
        private static void Invoke(Type type, object sheet, string handler) =>
            type.GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheet, new object[] { null, EventArgs.Empty });

        private static bool Holds(SheetView sheet, double figure)
        {
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++)
                    if (sheet.Cells[r, c].Value is object v && double.TryParse(v.ToString(), out double d) && d == figure)
                        return true;
            return false;
        }

        [Fact]
        public void TheCostSummaryShowsTheComponentsCost()
        {
            // mnuReportsCostSummary_Click, behind SummaryReport's printer check.
            Assert.True(_project.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore));
            var section = new CostSummaryReportSection(_project, true, ReportTemplateType.OffshoreSummary);
            section.BeginSection();
            Assert.True(Holds(((FpSpread)typeof(CostSummaryReportSection).GetField("_spread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet, 3000));
        }

        [Fact]
        public void TheJacketsInputSheetReportShowsItsWaterDepth()
        {
            // A component's print (InputSheetReportSection) from its template, Jacket.xml beside the
            // program; under the test host the program's folder is named in full.
            QFieldDevComponent jacket = Place(ComponentType.JACKET);
            var spread = (FpSpread)typeof(ReportTools).GetMethod("GenerateSpreadsheetFromTemplate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new[] { typeof(QFieldDevComponent), typeof(string), typeof(float) }, null)
                .Invoke(null, new object[] { jacket, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplates", "Jacket.xml"), 7f });
            Assert.True(Holds(spread.ActiveSheet, ((IQTechnicalEngine)jacket).Properties["WaterDepth"].ToDouble(new QPrecision(QPrecisionType.SignificantFigures, 4))));
        }

        [Fact]
        public void TheSubseasInputSheetReportShowsItsWaterDepth()
        {
            // The subsea's print from Subsea.xml: its schematic drawn in, its link rows copied, and
            // its own figures filled in.
            var subsea = PlaceSubseaDevelopment();
            // The input sheet, not the decommissioning one, as InputSheetReportSection asks for it.
            typeof(ReportTools).GetField("_decommissioning", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            var spread = (FpSpread)typeof(ReportTools).GetMethod("GenerateSpreadsheetFromTemplate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new[] { typeof(QFieldDevComponent), typeof(string), typeof(float) }, null)
                .Invoke(null, new object[] { subsea, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplates", "Subsea.xml"), 7f });
            Assert.True(Holds(spread.ActiveSheet, ((IQTechnicalEngine)subsea).Properties["WaterDepth"].ToDouble(new QPrecision(QPrecisionType.SignificantFigures, 4))));
        }

        /// <summary>
        /// The sheet the component report's Input data (or Decommissioning input) prints
        /// (InputSheetReportSection): the component's own template, named in full under the test
        /// host, filled from the component.
        /// </summary>
        internal static SheetView InputSheetReport(QFieldDevComponent component, bool decommissioning = false)
        {
            System.Reflection.FieldInfo flag = typeof(ReportTools).GetField("_decommissioning", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            flag.SetValue(null, decommissioning);
            SheetView sheet = ((FpSpread)typeof(ReportTools).GetMethod("GenerateSpreadsheetFromTemplate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, null, new[] { typeof(QFieldDevComponent), typeof(string), typeof(float) }, null)
                .Invoke(null, new object[] { component, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplates", component.GetType().Name + (decommissioning ? "Decommissioning.xml" : ".xml")), 7f })).ActiveSheet;
            flag.SetValue(null, false);
            return sheet;
        }

        /// <summary>The printed sheet names the component: its alias (or name) is filled in.</summary>
        internal static void AssertInputSheetReportShowsAlias(QFieldDevComponent component)
        {
            SheetView sheet = InputSheetReport(component);
            Assert.True(Enumerable.Range(0, sheet.RowCount).Any(r => Enumerable.Range(0, sheet.ColumnCount).Any(c => sheet.Cells[r, c].Text == component.Alias)), component.Alias);
        }

        [Fact]
        public void TheOffshoreComponentsWithoutATemplateBeforePrintTheirInputSheet()
        {
            // Each prints from its own template.
            foreach (ComponentType type in new[] { ComponentType.LANDFALL, ComponentType.POWERCABLEOFFSHORE, ComponentType.WINDFARMOFFSHORE, ComponentType.BARGE, ComponentType.BRIDGELINK,
                ComponentType.CYLINDRICALHULL, ComponentType.GBS, ComponentType.OFFSHORELOADING, ComponentType.SEMISUB, ComponentType.SPARBUOY, ComponentType.TLP, ComponentType.TANKER })
                AssertInputSheetReportShowsAlias(Place(type));
        }

        [Fact]
        public void TheCompleteOffshoreReportPrintsEachDecommissioningInput()
        {
            // File > Print preview (Complete) of a new offshore project, behind NewProject's licence line: the
            // wizard ticks each detailed decommissioning's input; each prints from its <Type>Decommissioning.xml.
            ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
            QFieldDevProject project = DomainManager.Instance().CreateProjectFromConcept(RalnoTo.Questor.Domain.Concept.ConceptDetails.GetDefaultConcept(profile, true), profile);
            project.DecommissioningDefaultsOffshore.SetDefaults(RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore);
            project.CalculationOn();
            project.CalculateAll();
            QFieldDevComponent[] ticked = project.Components.Where(c => c is IQCostEngine && new ComponentReportItem(c.Alias, c).DecommInputSheetSelected).ToArray();
            Assert.Equal(new[] { ComponentType.JACKET, ComponentType.PIPELINE, ComponentType.TOPSIDES }, ticked.Select(c => c.ComponentType).OrderBy(t => t).ToArray());
            foreach (QFieldDevComponent component in ticked)
            {
                // Its page: the alias, then its inputs; each figure finite, the first (its distance to disposal) above 0.
                SheetView sheet = InputSheetReport(component, true);
                Assert.Equal(component.Alias + " decommissioning", sheet.Cells[1, 0].Text);
                double[] figures = Enumerable.Range(3, sheet.RowCount - 3).Select(r => sheet.Cells[r, 2].Value).OfType<double>().ToArray();
                Assert.True(figures.Length > 0 && figures[0] > 0, component.Alias);
                Assert.All(figures, f => Assert.True(!double.IsNaN(f) && !double.IsInfinity(f), component.Alias));
            }
        }

        [Fact]
        public void TheLngLiquefactionDecommissioningSummaryIsBuilt()
        {
            // Reports > LNG liquefaction decommissioning cost summary, and its sheet in the Excel export,
            // of a project on the onshore cost database.
            JetDBReader.SetJetOnshoreCostDBReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CostData", "OnCostNorthAmerica.qnc"));
            SheetView summary = new QCostSheet().CreateCostSummaryWorksheet(_project, ReportTemplateType.LngLiquefactionDecommissioningSummary);
            Assert.Equal("LNG LIQUEFACTION DECOMMISSIONING COST SUMMARY", summary.Cells[1, 1].Text);
        }

        [Fact]
        public void TheWorkbookHoldsTheCostSummary()
        {
            // ExportSelectionToExcel with the cost summary chosen in the wizard.
            SheetView summary = new QCostSheet().CreateCostSummaryWorksheet(_project, ReportTemplateType.OffshoreSummary);
            FpSpread workbook = ExportToExcelHelper.CreateExcelExportWorkbook(new ReportItem[] { new OverallWorksheetReportItem("Cost summary offshore", summary) }, out string[] failures);
            Assert.Empty(failures);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            try
            {
                ExportToExcelHelper.SaveFarpointWorkbookAsExcel(workbook, file);
                using (var stream = File.OpenRead(file))
                using (var book = new ClosedXML.Excel.XLWorkbook(stream))
                    Assert.Contains(book.Worksheets.First().CellsUsed(), c => c.DataType == ClosedXML.Excel.XLDataType.Number && c.GetDouble() == 3000);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TwoSheetsWithAShortNameGetUniqueNames()
        {
            var workbook = new FpSpread();
            ExportToExcelHelper.AddSheetToWorkbook(workbook, new SheetView("Notes"));
            int second = ExportToExcelHelper.AddSheetToWorkbook(workbook, new SheetView("Notes"));
            Assert.Equal("Notes (1)", workbook.Sheets[second].SheetName);
        }

        [Fact]
        public void TheExportedScheduleCapexBreakdownAddsUpToTheCapex()
        {
            // A new offshore oil project with its default concept (a topsides on its jacket), as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            // File > Export to Excel: the breakdown chosen alone in the wizard, and with every section (the schedule's Gantt chart before it).
            ReportItem[] items = ExportToExcelHelper.GetAllExcelReportSections(project);
            SheetView alone = ((SchedulingExportItem)items.Single(i => i.Name == "Schedule CAPEX breakdown")).Worksheet;
            SheetView all = ExportToExcelHelper.CreateExcelExportWorkbook(items, out string[] failures).Sheets.Cast<SheetView>().Single(s => s.SheetName == "Schedule CAPEX breakdown");

            foreach (SheetView sheet in new[] { alone, all })
            {
                // Its total (USD million) is the capex; each type's row, its components' scheduled costs.
                Assert.Equal(project.ProjectCost.Properties["TotalComponentCapex"].ToDouble(), Convert.ToDouble(sheet.Cells[2, 1].Value), 3);
                foreach (var type in project.Components.OfType<IScheduleComponent>().GroupBy(c => c.ComponentType()))
                {
                    int row = Enumerable.Range(0, sheet.RowCount).First(r => sheet.Cells[r, 0].Text == QFieldDevProject.ComponentName(type.Key));
                    Assert.True(Convert.ToDouble(sheet.Cells[row, 1].Value) > 0);
                    Assert.Equal(type.Sum(c => c.ComponentCost()) / 1e6, Convert.ToDouble(sheet.Cells[row, 1].Value), 3);
                }
            }
        }

        [Fact]
        public void ALongMetricsReportWithoutSubsectionsPrintsOnSeveralPages()
        {
            // The project metrics print (MetricsReportSection) of 60 metrics in no section: its one
            // sheet breaks after rows 29 and 53, 24 metrics a page below the 6 heading rows.
            var report = new RalnoTo.Questor.Domain.Component.Metrics.MetricsReport();
            for (int i = 0; i < 60; i++)
                report.AddMetricItem("M" + i, "Metric " + i, i, "m", "");
            FpSpread workbook = new RalnoTo.Questor.QuestorShared.MetricsSheet().CreateWorkbook(report, true);
            Assert.Equal(1, workbook.Sheets.Count);
            Assert.Equal(new[] { 29, 53 }, Enumerable.Range(0, workbook.ActiveSheet.RowCount).Where(r => workbook.ActiveSheet.Rows[r].PageBreak));
        }

        [Fact]
        public void AnInvestmentProfileOfFiftyOneYearsPrintsItsLastYear()
        {
            // A new offshore oil project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            var profile = new RalnoTo.Questor.Domain.Economics.InvestmentProfile(project);
            profile.Create();
            System.Drawing.Rectangle years = profile.GetSection(RalnoTo.Questor.Domain.Economics.InvestmentProfileSectionType.Offshore).YearlyDataArea;
            // Its decommissioning delayed (Options > Offshore decommissioning) so that its profile runs 51 years, one more than a page holds.
            project.DecommissioningDefaultsOffshore.DelayDuration += (51 - (years.Bottom - years.Top + 1)) * 12;
            // Reports > Investment profile, printed page by page.
            var report = new RalnoTo.Questor.Domain.Economics.InvestmentProfileReportSection(new RalnoTo.Questor.Domain.Economics.InvestmentProfile(project));
            report.BeginSection();
            using (var page = new System.Drawing.Bitmap(1100, 850))
            using (var gfx = System.Drawing.Graphics.FromImage(page))
                while (!report.PrintPage(gfx)) { }
            var offshore = report.InvestmentProfile.GetSection(RalnoTo.Questor.Domain.Economics.InvestmentProfileSectionType.Offshore);

            Assert.Equal(51, offshore.YearlyDataArea.Bottom - offshore.YearlyDataArea.Top + 1);
            // The offshore section's last page ends on its last year.
            Assert.Equal(offshore.YearlyDataArea.Bottom, offshore.Worksheet.PrintInfo.RowEnd);
        }

        [Fact]
        public void AnInvestmentProfileRunsToTheEndOfTheLngLiquefactionsDecommissioning()
        {
            // A new onshore project with its default concept, as NewProject makes it behind its licence line.
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOnshoreProject();
            // Its LNG liquefaction decommissioning starts fifty years after production ends (Options > LNG liquefaction decommissioning).
            project.DecommissioningDefaultsLngLiquefaction.DelayDuration = 600;
            // Reports > Investment profile: every section shares the life that ends with the longest decommissioning.
            var profile = new RalnoTo.Questor.Domain.Economics.InvestmentProfile(project);
            profile.Create();
            System.Drawing.Rectangle years = profile.GetSection(RalnoTo.Questor.Domain.Economics.InvestmentProfileSectionType.Onshore).YearlyDataArea;

            Assert.True(years.Bottom - years.Top + 1 > 50);
        }

        [Fact]
        public void TheHeaderAndFooterTextOneReportSetsForItselfIsNotPrintedOnTheNextReport()
        {
            string headerLeft = ReportDocument.DefaultHeader.Left, footerLeft = ReportDocument.DefaultFooter.Left;
            // As the database editor's modification report names itself in its header and the
            // project viewer's report puts its section's title in its footer.
            var first = new RalnoTo.Questor.Domain.Scheduling.SchedulingReportDocument();
            first.Header.Left = "Database modification report";
            first.Footer.Left = "Production profile";

            var next = new RalnoTo.Questor.Domain.Scheduling.SchedulingReportDocument();
            Assert.Equal(headerLeft, next.Header.Left);
            Assert.Equal(footerLeft, next.Footer.Left);
        }

        // A subsea development of 4 oil wells tied back to a sink, as the concept places it.
        private QFieldDevComponent PlaceSubseaDevelopment()
        {
            _project.FieldDevProfile.Properties["OffOn"].Parse(true);
            _project.FieldDevProfile.Properties["MainProduct"].Parse(true);
            var wells = Place(ComponentType.DRILLING);
            QValue productionWells = ((IQTechnicalEngine)wells).Properties["ProductionWells"];
            productionWells.IsLocked = true;
            productionWells.ForceParse(4);
            QValue flow = ((IQTechnicalEngine)wells).Properties["ProductionFlow"];
            flow.IsLocked = true;
            flow.ForceParse(20.0, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            wells.ApplyChanges();
            var subsea = Place(ComponentType.SUBSEA);
            Assert.True(_project.CreateLink(wells, subsea));
            wells.ApplyChanges();
            Assert.True(_project.CreateLink(subsea, Place(ComponentType.SINK)));
            subsea.ApplyChanges();
            return subsea;
        }

        [Fact]
        public void TheWorkbookHoldsASubseaTieBacksLinkCostSheet()
        {
            // ExportSelectionToExcel with a subsea development's cost sheets chosen: its tie-back
            // link's sheet, a line of the development's materials, follows the development's.
            var subsea = PlaceSubseaDevelopment();
            var item = new ComponentReportItem(subsea.Alias, subsea) { InputSheetSelected = false, DecommCostSheetSelected = false };
            FpSpread workbook = ExportToExcelHelper.CreateExcelExportWorkbook(new ReportItem[] { item }, out string[] failures);
            Assert.Empty(failures);
            Assert.Contains(workbook.Sheets.Cast<SheetView>(), sheet => sheet.SheetName.EndsWith(" - Link 1 costs"));
        }

        [Fact]
        public void TheBatchExportWritesASavedProjectsWaterDepth()
        {
            // File > Export to Excel with no project open (BatchExportProjectsToExcel), on a file the program's save wrote.
            DomainManager dm = DomainManager.Instance();
            string dir = AppDomain.CurrentDomain.BaseDirectory, folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            dm.ResetDatabases();
            dm.SetOffshoreCostDatabase(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            dm.SetOffshoreTechnicalDatabase(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            Directory.CreateDirectory(folder);
            try
            {
                // A field in 123 m of water.
                var project = new QFieldDevProject("Field", new ProductionProfileFactory().Create());
                project.FieldDevProfile.Properties["WaterDepth"].Parse(123.0, QUnitID.Length_Metres);
                string file = Path.Combine(folder, "Field.qpr");
                dm.SaveProject(project, null, null, null, file, string.Empty, out _);
                new BatchProjects(dm, folder, "qpr", "Projects|*.qpr").ProcessProjects(new[] { file }, folder);
                using (var stream = File.OpenRead(Directory.GetFiles(folder, "*.xls").Single()))
                using (var book = new ClosedXML.Excel.XLWorkbook(stream))
                    Assert.Contains(book.Worksheet("Project summary").CellsUsed(), c => c.DataType == ClosedXML.Excel.XLDataType.Number && c.GetDouble() == 123);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AQuantityAndARateTypedIntoTheCostSheetHold()
        {
            // ShowCostSheet's lines after its licence line reset the sheet on the component.
            using (var form = new System.Windows.Forms.Form())
            {
                var sheet = new QCostSheet();
                form.Controls.Add(sheet);
                sheet.Closed += (component, cancel) => { };
                sheet.Reset(_userDefined, "Field");
                var spread = (FpSpread)typeof(QCostSheet).GetField("fpCost", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sheet);
                int row = Enumerable.Range(0, spread.ActiveSheet.RowCount).Single(r => "Equipment 02".Equals(spread.ActiveSheet.Cells[r, 1].Value));
                System.Action<string, EventArgs> handle = (handler, e) => typeof(QCostSheet).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(sheet, new object[] { spread, e });
                // A click on the cell, a number typed and Enter: the sheet's own handlers of the grid's events, the number in the cell.
                foreach (var typed in new[] { (5, "2"), (7, "5000") })
                {
                    handle("fpCost_EnterCell", (EnterCellEventArgs)Activator.CreateInstance(typeof(EnterCellEventArgs), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { row, typed.Item1 }, null));
                    handle("fpCost_EditModeOn", EventArgs.Empty);
                    spread.ActiveSheet.Cells[row, typed.Item1].Text = typed.Item2;
                    handle("fpCost_Change", new ChangeEventArgs(null, row, typed.Item1));
                }
                sheet.Accept();
            }
            _project.CalculateAll();

            Assert.Equal(10000.0, ((IQCostEngine)_userDefined).RootCostValue.ReturnQCostValue("Equipment02").CostValue);
        }

        [Fact]
        public void ALibraryEntryAddedFromTheSheetCostsAnotherComponent()
        {
            // ShowCostSheet's lines after its licence line build the sheet through ComponentUIFactory.
            var sheet = (QInputSheetUserDefinedLibrary)ComponentUIFactory.GetComponentDetail(_userDefined).InputSheet;
            string entry = Path.Combine(UserData.GetUserDefinedComponentFolder(), _userDefined.Alias + ".xml"), file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qpr");
            try
            {
                Invoke(typeof(QInputSheetUserDefinedLibrary), sheet, "btnAdd_Click");
                Assert.True(File.Exists(entry));

                QFieldDevComponent other = Place(ComponentType.USERDEFINED);
                var otherSheet = (QInputSheetUserDefinedLibrary)ComponentUIFactory.GetComponentDetail(other).InputSheet;
                var library = (System.Windows.Forms.ComboBox)typeof(QInputSheetUserDefinedLibrary).GetField("cboUDLibrary", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(otherSheet);
                library.SelectedItem = _userDefined.Alias;
                Invoke(typeof(QValueInputSheetBase), otherSheet, "cmdApply_Click");
                other.CalculateMeOnly();
                Assert.Equal(3000, ((IQCostEngine)other).CapexCostSummary[SummaryCostType.Total].Cost);

                // Saved and opened again, it keeps the library's costs.
                DomainManager dm = DomainManager.Instance();
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                dm.ResetDatabases();
                dm.SetOffshoreCostDatabase(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
                dm.SetOffshoreTechnicalDatabase(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
                dm.SaveProject(_project, null, null, null, file, string.Empty, out _);
                QFieldDevComponent opened = dm.OpenProjectAsTool(file).Components.Cast<QFieldDevComponent>().Single(c => c.ID == other.ID);
                Assert.Equal(3000, ((IQCostEngine)opened).CapexCostSummary[SummaryCostType.Total].Cost);
            }
            finally
            {
                File.Delete(entry);
                File.Delete(file);
            }
        }

        // A topside on a jacket, costed at _before, then given a custom equipment item of 50 te by
        // the custom equipment manager's Add (the input sheet's Custom equipment button opens it) and
        // the item editor's quantity box.
        private double _before;

        private Topside TopsideWithCustomEquipment()
        {
            QFieldDevComponent jacket = Place(ComponentType.JACKET);
            var topside = (Topside)Place(ComponentType.TOPSIDES);
            _project.CreateLink(topside, jacket);
            _before = (double)((IQCostEngine)topside).RootCostValue.CostValue;
            var container = (CustomEquipmentContainer)topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
            using (var manager = new RalnoTo.Questor.CoreUI.CustomEquipment.frmCustomEquipmentManager(container, topside))
                Invoke(manager.GetType(), manager, "cmdAdd_Click");
            var item = container.Single();
            item.Quantity.IsLocked = true;
            item.Quantity.ForceParse(50.0, QUnitID.Mass_Tonnes);
            topside.ApplyChanges();
            return topside;
        }

        [Fact]
        public void TheEquipmentListShowsATopsidesCustomEquipment()
        {
            // mnuReportsEquipmentList_Click, behind SummaryReport's printer check.
            Topside topside = TopsideWithCustomEquipment();
            var section = new EquipmentListReportSection(topside);
            section.BeginSection();
            Assert.True(Holds(((FpSpread)typeof(EquipmentListReportSection).GetField("_Workbook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet, 50));
            // The item's weight is costed in the topside.
            Assert.True((double)((IQCostEngine)topside).RootCostValue.CostValue > _before);
        }

        [Fact]
        public void TheEquipmentListShowsANewOilProjectsTopsideWithItsDryOilTanks()
        {
            // mnuReportsEquipmentList_Click (and a topside sheet's print preview), behind the printer check, on a topside
            // docked on its jacket in a new offshore oil project.
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            // Placed with the toolbar menu's functions ticked (ModifyNewTopside).
            var topside = (Topside)Domain.ProjectCostsTests.Place(project, ComponentType.TOPSIDES, c => ((Topside)c).FunctionProduction = ((Topside)c).FunctionWellhead = true);
            project.CreateLink(topside, Domain.ProjectCostsTests.Place(project, ComponentType.JACKET));
            var section = new EquipmentListReportSection(topside);
            section.BeginSection();
            SheetView sheet = ((FpSpread)typeof(EquipmentListReportSection).GetField("_Workbook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet;
            int row = Enumerable.Range(0, sheet.RowCount).Single(r => Enumerable.Range(0, sheet.ColumnCount).Any(c => sheet.Cells[r, c].Text == "Oil export dry oil tank"));
            // Two tanks of 50 % each (in the capacity-per-item column, not the remarks).
            Assert.Contains(Enumerable.Range(0, sheet.ColumnCount), c => sheet.Cells[row, c].Text == "50");
        }

        [Fact]
        public void ATopsidesCustomEquipmentIsKeptOnSaveAndOpen()
        {
            DomainManager dm = DomainManager.Instance();
            string dir = AppDomain.CurrentDomain.BaseDirectory, file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qpr");
            dm.ResetDatabases();
            dm.SetOffshoreCostDatabase(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            dm.SetOffshoreTechnicalDatabase(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            string alias = TopsideWithCustomEquipment().Alias;
            try
            {
                dm.SaveProject(_project, null, null, null, file, string.Empty, out _);
                var topside = (Topside)dm.OpenProjectAsTool(file).Components.Cast<QFieldDevComponent>().Single(c => c.Alias == alias);
                Assert.Equal(50.0, ((CustomEquipmentContainer)topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer)).Single().Quantity.ToDouble(QUnitID.Mass_Tonnes));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
