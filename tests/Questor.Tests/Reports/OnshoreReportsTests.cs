using System;
using System.Drawing;
using System.Linq;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using Xunit;

namespace Questor.Tests.Reports
{
    /// <summary>
    /// The production facility of a new onshore project: the Excel export of its cost sheet (and of
    /// an onshore pipeline's and an LNG regas terminal's sheets) and its equipment list report carry
    /// their figures. Each begins behind the licence check (the
    /// onshore tab) and the printer check (the report).
    /// </summary>
    [Collection("Unit database")]
    public class OnshoreReportsTests
    {
        private readonly QFieldDevProject _project;
        private readonly ProductionFacility _facility;

        public OnshoreReportsTests()
        {
            _project = NewPermianProject();
            _project.CalculationOn();
            _project.CalculateAll();
            _facility = _project.ComponentsSorted.OfType<ProductionFacility>().Single();
        }

        /// <summary>A new gas project in the Permian, as NewProject makes it behind its licence line (see NewProjectTests).</summary>
        internal static QFieldDevProject NewPermianProject()
        {
            DomainManager dm = DomainManager.Instance();
            // The creation dialog begins by unloading the databases: the project has its onshore ones only.
            dm.ResetDatabases();
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            ProductionProfile profile = Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc");
            return dm.CreateProjectFromConcept(ConceptDetails.GetDefaultConcept(profile, false), profile);
        }

        private static bool Holds(SheetView sheet, double figure) =>
            Enumerable.Range(0, sheet.RowCount).Any(r => Enumerable.Range(0, sheet.ColumnCount).Any(c =>
                sheet.Cells[r, c].Value is object v && double.TryParse(v.ToString(), out double d) && d == figure));

        [Fact]
        public void TheWorkbookHoldsTheFacilitysCostSheet()
        {
            // ExportSelectionToExcel with the facility's and an onshore pipeline's sheets chosen in
            // the wizard: the pipeline's stations' and decommissioning sheets follow its own.
            var pipeline = Domain.ProjectCostsTests.Place(_project, ComponentType.ONSHOREPIPE);
            FpSpread workbook = ExportToExcelHelper.CreateExcelExportWorkbook(new ReportItem[] { new ComponentReportItem(_facility.Alias, _facility) { InputSheetSelected = false },
                new ComponentReportItem(pipeline.Alias, pipeline) { InputSheetSelected = false } }, out string[] failures);
            Assert.Empty(failures);
            double steelwork = ((IQCostEngine)_facility).RootCostValue.ReturnQCostValue("MatSteelwork").Quantity;
            Assert.True(steelwork > 0);
            Assert.True(Holds(workbook.Sheets.Cast<SheetView>().Single(s => s.SheetName.StartsWith("Production facility") && s.SheetName.EndsWith(" costs")), steelwork));
            Assert.Equal(new[] { "Onshore pipeline 1 - 1 costs", "Onshore pipeline 1 - 2 costs" }, workbook.Sheets.Cast<SheetView>().Select(s => s.SheetName).Where(n => n.StartsWith("Onshore pipeline 1 - ")));
            double materials = ((IQCostEngine)pipeline).CapexCostSummary[SummaryCostType.Materials].Cost;
            Assert.True(materials > 0);
            Assert.True(Holds(workbook.Sheets.Cast<SheetView>().Single(s => s.SheetName == "Onshore pipeline 1 decomm costs"), materials));
        }

        [Fact]
        public void TheWorkbookHoldsTheLngRegasTerminalsUtilitiesSheet()
        {
            // ExportSelectionToExcel (as the terminal's print preview and the report's LNG regas
            // item) in the onshore project, which opens no offshore procurement strategy: the
            // process utilities' sheet, whose location is offshore, is written too.
            var regas = (LngRegasOnshore)Domain.ProjectCostsTests.Place(_project, ComponentType.LNGREGASONSHORE);
            FpSpread workbook = ExportToExcelHelper.CreateExcelExportWorkbook(new ReportItem[] { new ComponentReportItem(regas.Alias, regas) { InputSheetSelected = false } }, out string[] failures);
            Assert.Empty(failures);
            double flare = regas.Utilities.GetCostValueQuantity("FlareAndVent", QUnitID.Mass_Tonnes);
            Assert.True(flare > 0);
            Assert.True(Holds(workbook.Sheets.Cast<SheetView>().Single(s => s.SheetName == "LNG regasification onshore 1 - "), flare));
        }

        [Fact]
        public void TheOnshoreDrillingsReportShowsItsReservoirDepthAndPrintsItsWholeCostSheet()
        {
            // Onshore drilling 1's component report, Input data, prints from its own template; the
            // other onshore components print theirs too.
            DrillingOnshore drilling = _project.ComponentsSorted.OfType<DrillingOnshore>().First();
            double depth = ((IQTechnicalEngine)drilling).Properties["ReservoirDepth"].ToDouble(new QPrecision(QPrecisionType.SignificantFigures, 4));
            Assert.True(depth > 0);
            Assert.True(Holds(ReportsTests.InputSheetReport(drilling), depth));
            foreach (ComponentType type in new[] { ComponentType.ONSHOREINFRA, ComponentType.LNGREGASONSHORE, ComponentType.ONSHORESINK, ComponentType.ONSHORESOURCE })
                ReportsTests.AssertInputSheetReportShowsAlias(Domain.ProjectCostsTests.Place(_project, type));

            // Its cost sheet's print, page by page into an A4 page's body (the report's margins, header and footer):
            // each page fits, so its design, project management, insurance and contingency print after its installation.
            Assert.True((double)((IQCostEngine)drilling).RootCostValue.ReturnQCostValue("Conting").CostValue > 0);
            CostSheetReportSection section = QCostSheet.CreateReportSection(drilling, false, false);
            section.BeginSection();
            var spread = (FpSpread)typeof(CostSheetReportSection).GetField("_spread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section);
            var body = new Rectangle(50, 80, 727, 1010);
            using (var page = new Bitmap(827, 1169))
            using (Graphics gfx = Graphics.FromImage(page))
            {
                gfx.SetClip(body);
                bool last;
                do
                {
                    last = section.PrintPage(gfx);
                    Assert.Equal(1, spread.GetOwnerPrintPageCount(gfx, body, 0));
                } while (!last);
            }
        }

        [Fact]
        public void TheEquipmentListShowsTheHeatersPressureAndTheGeneratorSetsPower()
        {
            // mnuReportsEquipmentList_Click, behind SummaryReport's printer check: the operating
            // pressure column is in bar absolute, the heater's pressure a design (gauge) pressure.
            var section = new EquipmentListReportSection(_facility);
            section.BeginSection();
            QValue pressure = ((IQTechnicalEngine)_facility.ProductionFacilityOilProcessing.GetHeatExchangers().First()).Properties["InputStreamPressure"];
            double bara = new QPrecision(QPrecisionType.SignificantFigures, 3).Round(pressure.ToDouble(QUnitID.Design_pressure_Bar_gauge) + 1.01325);
            SheetView sheet = ((FpSpread)typeof(EquipmentListReportSection).GetField("_Workbook", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(section)).ActiveSheet;
            Assert.True(Holds(sheet, bara));
            // The generator sets are sized on the facility's power demand, its utilities' 3.32 MW and base load: 2 x 4.76 MW for 3.65 MW.
            QProperties power = ((IQTechnicalEngine)_facility.PowerGeneration).Properties;
            double utilities = ((IQTechnicalEngine)_facility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities)).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            Assert.True(utilities > 0);
            Assert.Equal(utilities, power["Utilities"].ToDouble(QUnitID.Mechanical_power_Megawatts), 6);
            double demand = power["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
            // The emergency generator serves a part of it (3.32 MW).
            Assert.True(power["EmergencyPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) < demand);
            int genset = Enumerable.Range(0, sheet.RowCount).Single(r => sheet.Cells[r, 2].Text == "Generator set");
            double capacity = Convert.ToDouble(sheet.Cells[genset, 5].Value);
            Assert.True(demand > 0 && capacity > demand && capacity < 2 * demand && sheet.Cells[genset, 6].Text == "MW");
        }
    }
}
