using System.IO;
using System.Linq;
using System.Reflection;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using Xunit;
using OpexModel = RalnoTo.Questor.Domain.Opex.Opex;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// The offshore cost screens' inputs, as their OK leaves them on the project (behind the licence
    /// check of the component tabs): the OPEX and GHG emissions edits, a project cost item and the
    /// decommissioning percentages each move the figure they feed.
    /// </summary>
    [Collection("Unit database")]
    public class OffshoreCostInputsTests
    {
        private readonly QFieldDevProject _project;

        public OffshoreCostInputsTests()
        {
            // A new offshore project as NewProject makes it behind its licence line (see NewProjectTests).
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            JetDBReader.SetJetOnshoreTechnicalDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TechData", "OnTechNorthAmerica.qnt"));
            _project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            // As NewProject sets them.
            _project.DecommissioningDefaultsOffshore.SetDefaults(LicenceType.Offshore);
        }

        /// <summary>The lines of schMain_AddNodeFinished that add a component to the project.</summary>
        private QFieldDevComponent Place(ComponentType type)
        {
            QFieldDevComponent component = ProjectCostsTests.Place(_project, type);
            _project.CalculateAll();
            return component;
        }

        private static double Number(SheetView sheet, int row, int column)
        {
            return double.Parse(sheet.Cells[row, column].Text, System.Globalization.CultureInfo.CurrentCulture);
        }

        private static int RowOf(SheetView sheet, string label)
        {
            return Enumerable.Range(0, sheet.RowCount).First(r => (sheet.Cells[r, 1].Text ?? "").Trim() == label);
        }

        [Fact]
        public void TheFixedOpexTotalFollowsAYearTypedIntoTheJacketsInsurance()
        {
            QFieldDevComponent jacket = Place(ComponentType.JACKET);
            // What frmOpex shows: the sheet built from the project.
            System.Func<SheetView> opexSheet = () =>
            {
                var workbook = new FpSpread();
                new OpexModel(_project).Create(workbook);
                return workbook.Sheets[0];
            };
            SheetView before = opexSheet();
            int row = RowOf(before, jacket.Alias + " insurance");
            double fixedBefore = Number(before, RowOf(before, "Fixed OPEX"), 4);
            double yearOne = Number(before, row, 6);
            // What frmOpex.GetEdits keeps of the typed year: the value under its node's path.
            var edits = new OpexStore();
            edits.Add(new OpexValue(OpexModel.GetOpexNode(before.Cells[row, 6]).Path.ToString(), yearOne + 5000.0));
            _project.Opex = edits;

            SheetView after = opexSheet();

            Assert.Equal(yearOne + 5000.0, Number(after, row, 6), 6);
            Assert.Equal(fixedBefore + 5000.0, Number(after, RowOf(after, "Fixed OPEX"), 4), 6);
        }

        [Fact]
        public void TheTotalEmissionsFollowASupplyBoatDurationTypedIntoTheMaintenanceSection()
        {
            Place(ComponentType.JACKET);
            SheetView before = new GhgEmissions(_project).GetReportWorksheet();
            int duration = RowOf(before, "Supply boat") + 1;
            double total = Number(before, RowOf(before, "Total emissions"), 4);
            // What frmGhgEmissions.GetEdits keeps of the typed duration.
            var edits = new OpexStore();
            edits.Add(new OpexValue(OpexModel.GetOpexNode(before.Cells[duration, 4]).Path.ToString(), 30.0));
            _project.GhgEmissions = edits;

            SheetView after = new GhgEmissions(_project).GetReportWorksheet();

            Assert.Equal(30.0, Number(after, duration, 4), 6);
            Assert.True(Number(after, RowOf(after, "Total emissions"), 4) > total);
            // The intensity's production in MMBOE: the reserves Project metrics counts, less the gas that isn't sold.
            double boe = MetricsReportCreator.CalculateBoeEstimatedReserves(_project) / 1e6;
            Assert.InRange(Number(after, RowOf(after, "Total BOE equivalent production"), 4), 0.98 * boe, boe);
        }

        [Fact]
        public void ThirdPartyPowerTypedIntoTheOpexIsChargedInTonnesOfCO2()
        {
            Place(ComponentType.JACKET);
            var workbook = new FpSpread();
            new OpexModel(_project).Create(workbook);
            SheetView opex = workbook.Sheets[0];
            // What frmOpex.GetEdits keeps of 10 MW typed into the first year.
            var edits = new OpexStore();
            edits.Add(new OpexValue(OpexModel.GetOpexNode(opex.Cells[RowOf(opex, "Third party power imported"), 6]).Path.ToString(), 10.0));
            _project.Opex = edits;

            SheetView ghg = new GhgEmissions(_project).GetReportWorksheet();
            int table = RowOf(ghg, "Third party power");
            int total = Enumerable.Range(table, ghg.RowCount - table).First(r => ghg.Cells[r, 1].Text == "Total emissions");
            System.Func<string, double> factor = label => System.Convert.ToDouble(ghg.Cells[RowOf(ghg, label), 4].Value);
            // 10 MW for a year's onstream days in kWh, at the grid's g/kWh, in tonnes.
            double kWh = 10.0 * 1000.0 * 24.0 * _project.FieldDevProfile.Properties["OnstreamDays"].ToInt();
            double tonnes = factor("Electricity generation (CO2)") * kWh / 1e6 * factor("GWP of CO2 (100 year)");

            Assert.True(tonnes > 0);
            Assert.Equal(tonnes, System.Convert.ToDouble(ghg.Cells[total, 4].Value), 6);
        }

        [Fact]
        public void APercentageProjectCostItemAddsItsShareOfTheComponentCapex()
        {
            Place(ComponentType.GBS);
            // What frmProjectCost leaves: a pre-sanction item at 12.5 % of the component capex.
            var item = new ProjectCostItem(_project.ProjectCost, ProjectCostType.PreSanction);
            _project.ProjectCost.PreSanctionCosts.Add(item);
            item.Properties["ProjectCostItemName"].Parse("Owners team");
            item.Properties["CalculationMethod"].ForceParse((int)ProjectCostItem.CalculationMethod.Percentage);
            item.Properties["ProjectCostItemPercentage"].IsLocked = true;
            item.Properties["ProjectCostItemPercentage"].ForceParse(12.5);
            _project.ProjectCost.Calculate();
            double capex = _project.ProjectCost.Properties["TotalComponentCapex"].ToDouble();

            Assert.True(capex > 0);
            Assert.Equal(0.125 * capex, _project.ProjectCost.MCosts, 6);
        }

        [Fact]
        public void AJacketInShallowWaterIsLiftedAndCarriedAway()
        {
            QFieldDevComponent jacket = Place(ComponentType.JACKET);
            // Typed into the input sheet: 4 m of water, the deck above it.
            QValue depth = ((IQTechnicalEngine)jacket).Properties["WaterDepth"];
            depth.IsLocked = true;
            depth.ForceParse(4.0, QUnitID.Length_Metres);
            jacket.ApplyChanges();
            _project.CalculateAllDecommissioning();

            // Its frames are lifted off, a lift fits on a barge and the barges make trips to the disposal site.
            object decomm = typeof(Jacket).GetField("_decommEngine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jacket);
            System.Func<string, double> engine = name => (double)decomm.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(decomm, null);
            Assert.True(((IQDecommTechnicalEngine)jacket).Properties["NumberLifts"].ToInt() > 0);
            Assert.True(engine("NumberOfLiftsPerBarge") >= 1.0);
            Assert.True(engine("NumberOfTrips") > 0.0);
        }

        [Fact]
        public void TheTopsidesTransportSpreadSteamsToTheDisposalSiteAtTheVesselsDailyRun()
        {
            var topsides = (Topside)Place(ComponentType.TOPSIDES);
            System.Func<double, double> transportDays = nm =>
            {
                // Typed into Project defaults: the distance to the delivery point, where the topsides is disposed of.
                _project.FieldDevProfile.Properties["FieldLevelPrimaryDistanceToDP"].Parse(nm, QUnitID.Length_Nautical_mile);
                _project.CalculateAllDecommissioning();
                return ((IQDecommCostEngine)topsides).RootCostValue.ReturnQCostValue("DC_TransportSpread").Quantity;
            };
            double knots = topsides.TechnicalDatabase.GetItem(TopsideTechnicalSettings.VesselSpeedNauticalMilesDay, QUnitID.Speed_Knots);

            // One barge steams 240 nm at 24 nm a day for each knot.
            Assert.Equal(Maths.RoundUp(240.0 / (24.0 * knots)), transportDays(240.0) - transportDays(0.0), 6);
        }

        [Theory]
        [InlineData(ComponentType.TOPSIDES)]
        // The jacket follows the options as the topsides does.
        [InlineData(ComponentType.JACKET)]
        public void TheTopsidesDecommissioningFollowsItsFabricationPercentageWhenNotDetailed(ComponentType type)
        {
            QFieldDevComponent component = Place(type);
            // What frmDecomOptions' OK leaves: the component unticked from detailed decommissioning.
            _project.DecommissioningDefaultsOffshore.SetValue(type.ToString(), "Detailed", 0);
            _project.CalculateAllDecommissioning();
            double low = _project.GetTotalDecommCosts();
            _project.DecommissioningDefaultsOffshore.SetValue(type.ToString(), "Fabrication", 0.5);
            _project.CalculateAllDecommissioning();

            Assert.False(component.UseDetailedDecommissioning);
            Assert.True(_project.GetTotalDecommCosts() > low);
            // Reports > Decomm cost summary offshore: the component's row holds its total.
            SheetView summary = new RalnoTo.Questor.Presentation.CustomControl.QCostSheet().CreateCostSummaryWorksheet(_project, RalnoTo.Questor.Presentation.CostSheet.SummaryReport.ReportTemplateType.OffshoreDecommissioningSummary);
            Assert.True(Number(summary, RowOf(summary, component.Name), 2) > 0);
        }

        [Fact]
        public void TheOnshoreDecommissioningFollowsTheTerminalsWellpadGroupsAndPipelinesPercentages()
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc"));
            project.DecommissioningDefaultsOnshore.SetDefaults(LicenceType.Onshore);
            QFieldDevComponent terminal = ProjectCostsTests.Place(project, ComponentType.ONSHORETERMFAC);
            QFieldDevComponent group = ProjectCostsTests.Place(project, ComponentType.ONSHOREWELL);
            QFieldDevComponent pipeline = ProjectCostsTests.Place(project, ComponentType.ONSHOREPIPE);
            QFieldDevComponent infrastructure = ProjectCostsTests.Place(project, ComponentType.ONSHOREINFRA);
            double low = project.GetTotalDecommCosts();
            // What frmDecomOptions' OK leaves: 50 % of the terminal's materials, then of the wellpad group's equipment.
            project.DecommissioningDefaultsOnshore.SetValue("ONSHORETERMFAC", "Materials", 0.5);
            project.CalculateAllDecommissioning();
            double terminalRaised = project.GetTotalDecommCosts();
            project.DecommissioningDefaultsOnshore.SetValue("ONSHOREWELL", "Equipment", 0.5);
            project.CalculateAllDecommissioning();

            Assert.True(terminalRaised > low, low + " / " + terminalRaised);
            Assert.True(project.GetTotalDecommCosts() > terminalRaised, terminalRaised.ToString());
            // Reports > Decomm cost summary onshore: each has its row.
            SheetView summary = new RalnoTo.Questor.Presentation.CustomControl.QCostSheet().CreateCostSummaryWorksheet(project, RalnoTo.Questor.Presentation.CostSheet.SummaryReport.ReportTemplateType.OnshoreDecommissioningSummary);
            Assert.True(Number(summary, RowOf(summary, terminal.Name), 2) > 0);
            Assert.True(Number(summary, RowOf(summary, group.Name), 2) > 0);
            Assert.True(Number(summary, RowOf(summary, pipeline.Name), 2) > 0);
            // The infrastructure's too, from its cost sheet (which holds no cost lines).
            Assert.Equal(0.0, Number(summary, RowOf(summary, infrastructure.Name), 2));
        }

        [Fact]
        public void OpeningAnOffshoreDecommissioningScenarioRestoresTheBridgeLinksDefaultFabrication()
        {
            // A scenario saved with an older bridge link fabrication percentage beside a user's jacket one.
            DecommTypeValues saved = _project.DecommissioningDefaultsOffshore.Clone();
            double fabrication = saved.GetValue("BRIDGELINK", "Fabrication");
            saved.SetValue("BRIDGELINK", "Fabrication", fabrication + 0.25);
            saved.SetValue("JACKET", "Fabrication", 0.5);
            string file = Path.GetTempFileName();
            saved.SaveToFile(file);

            // What the options' Open reads into its working copy of the project's values.
            DecommTypeValues opened = _project.DecommissioningDefaultsOffshore.Clone();
            Assert.True(opened.ReadFromFile(file));
            File.Delete(file);

            Assert.Equal(fabrication, opened.GetValue("BRIDGELINK", "Fabrication"), 6);
            Assert.Equal(0.5, opened.GetValue("JACKET", "Fabrication"), 6);
        }

        [Fact]
        public void OptionsLngLiquefactionDecommissioningEditsTheLiquefactionSetAlone()
        {
            // As adding the LNG areas sets them (from the onshore cost data), the regas delay then typed as 7.
            JetDBReader.SetJetOnshoreCostDBReader(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "CostData", "OnCostNorthAmerica.qnc"));
            _project.DecommissioningDefaultsLngRegas.SetDefaults(LicenceType.LngRegasOnshore);
            _project.DecommissioningDefaultsLngRegas.DelayDuration = 7;
            _project.DecommissioningDefaultsLngLiquefaction.SetDefaults(LicenceType.LngLiquefactionOnshore);
            var options = new RalnoTo.Questor.Presentation.frmDecomOptions(_project);
            // The dialog's delay typed as 30, then OK.
            System.EventHandler answer = (sender, e) =>
            {
                if (!options.Visible || options.DialogResult == System.Windows.Forms.DialogResult.OK) return;
                ((System.Windows.Forms.TextBox)typeof(RalnoTo.Questor.Presentation.frmDecomOptions).GetField("txtDelayDuration", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(options)).Text = "30";
                options.cmdOK.PerformClick();
            };
            System.Windows.Forms.Application.Idle += answer;
            try { options.ShowLngLiquefaction(null); }
            finally { System.Windows.Forms.Application.Idle -= answer; }

            Assert.Equal(30, _project.DecommissioningDefaultsLngLiquefaction.DelayDuration);
            Assert.Equal(7, _project.DecommissioningDefaultsLngRegas.DelayDuration);
        }


        [Fact]
        public void EachComponentColumnOfTheOffshoreAndOnshoreDecommissioningSheetsIsTheOneItsHeaderNames()
        {
            FpSpread book = new Decommissioning().GetDecommBook(LicenceType.Offshore, out var components, out _);
            SheetView sheet = book.Sheets[0];
            System.Func<string, string> header = name => sheet.Cells[0, ((FarPoint.CalcEngine.ReferenceExpression)sheet.GetCustomName(name)).Column].Text;

            Assert.Equal(17, components.Count);
            Assert.Equal("Topsides", header("TOPSIDES"));
            Assert.Equal("Offshore pipelines", header("PIPELINE"));
            Assert.Equal("Subsea", header("SUBSEA"));
            Assert.Equal("User defined", header("USERDEFINED"));

            sheet = new Decommissioning().GetDecommBook(LicenceType.Onshore, out _, out _).Sheets[0];
            Assert.Equal("Onshore pipelines", header("ONSHOREPIPE"));
            Assert.Equal("User defined", header("ONSHOREUSER"));
        }
    }
}
