/*
 * Saves offshore oil field projects with the main program's DomainManager and opens the saved
 * files through ProjectSummaryManager. The tests check the summary, the report sheet from
 * ReportSheetManager, and the graph values from GraphDataManager. SaveProject loads the requested
 * unit set, resets the manager's databases, builds the field from NewProjectTests' profile, places
 * a subsea component, calculates, and saves into this test's folder. The unit set it loads stays
 * loaded afterwards. The "Unit database" collection keeps this class from running in parallel with
 * other classes in that collection. Dispose deletes the folder with every saved file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.ProjectViewer;
using Questor.Tests.Schematic;
using Xunit;

namespace Questor.Tests.UserTools
{
    /// <summary>
    /// The project viewer opens a project file that the main program's own save wrote.
    /// </summary>
    [Collection("Unit database")]
    public class ProjectViewerTests : IDisposable
    {
        /// <summary>
        /// A new folder per instance, so saved projects of different tests never meet.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ProjectViewerTests()
        {
            Directory.CreateDirectory(_folder);
            // Metric is loaded here so that every test starts in metric units.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Saves an offshore oil field with the main program's save, in the given units, and returns the project file.
        /// </summary>
        private string SaveProject(BuiltInUnitSet units = BuiltInUnitSet.Metric)
        {
            CoreUnitDatabase.LoadUnitSet(units);
            DomainManager domainManager = DomainManager.Instance();
            // The manager comes from Instance() and its databases are reset before each field is
            // built.
            domainManager.ResetDatabases();
            // An offshore oil field made behind File > New's licence line, its water depth typed in,
            // a subsea well placed on the schematic.
            ProductionProfile profile = NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc");
            QProperties field = profile.Properties;
            field["ProjectName"].Parse("Field A");
            // The water depth is given in metres, and the metric test reads 120 back from the
            // summary's technical details.
            field["WaterDepth"].Parse(120.0, QUnitID.Length_Metres);
            // 10 MMbbl of oil with 1000 scf/bbl of gas at 0.2 BOE/Mscf: 12 MMBOE.
            field["OilReserves"].Parse(10.0, QUnitID.Liquid_volume_Millions_of_barrels);
            field["GOR"].Parse(1000.0, QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
            // Oil counts 1 BOE per barrel. Gas is 10 MMbbl × 1000 scf/bbl = 10,000 MMscf, or 10
            // million Mscf, and at 0.2 BOE per Mscf that gives 2 MMBOE. Added to the 10 MMBOE of
            // oil, the total is 12 MMBOE.
            field["BoeOilEquivalent"].Parse(1.0);
            field["BoeGasEquivalent"].Parse(0.2);
            var project = new QFieldDevProject("Field A", profile);
            Domain.ProjectCostsTests.Place(project, ComponentType.SUBSEA);
            project.DecommissioningDefaultsOffshore.SetDefaults(LicenceType.Offshore);
            // Calculation is switched on first and the whole project is then calculated before
            // saving. The file therefore carries the costs and profiles the summary tests read.
            project.CalculationOn();
            project.CalculateAll();
            // The unit set is part of the file name, so the Metric and Oilfield saves in one test
            // do not overwrite each other.
            string file = Path.Combine(_folder, "Field A " + units + ".qpr");
            domainManager.SaveProject(project, null, null, null, file, string.Empty, out _);
            return file;
        }

        [Fact]
        public void TheViewerReadsTheSummaryOfASavedProject()
        {
            ProjectSummary summary = ProjectSummaryManager.Instance.AddProject(SaveProject());

            Assert.Equal("Field A", summary.Title);
            Assert.Equal("Offshore", summary.PrimaryLocation);
            // Compared to six decimal places.
            Assert.Equal(120.0, summary.TechnicalDetails["Water depth"].Value.Value, 6);
            Assert.Equal("North Sea", summary.ProcurementStrategyOffshore.Name);
            // The investment profile by year (the subsea well's capex, the opex, the oil) and its lifecycle cost.
            InvestmentProfileSummary profile = summary.InvestmentProfile;
            Assert.True(profile["Facilities costs"]["Subsea"].Total > 0);
            // The production and operating cost profiles must cover the same number of years.
            Assert.Equal(profile["Production"]["Oil"].ValuePerYear.Count, profile["Operating costs"]["Fixed OPEX"].ValuePerYear.Count);
            Assert.True(profile["Production"]["Oil"].Total > 0);
            Assert.True(summary.LifecycleExpenditure > 0);
            // Dividing total capex by the capex cost per BOE gives the reserves behind it: 12e6
            // BOE, checked to three decimal places.
            Assert.Equal(12e6, summary.Capex.Total / summary.Capex.CostBoe, 3);
        }

        [Fact]
        public void TheDetailsSheetsTotalCapexIsTheSumOfTheComponents()
        {
            ProjectSummary summary = ProjectSummaryManager.Instance.AddProject(SaveProject());

            ReportSheet sheet = new ReportSheetManager().AddSummary(summary);

            // Exactly one row across all sections has "Total CAPEX" in its first cell, and its
            // second cell must equal the summary's capex total.
            ReportSectionRow total = sheet.SelectMany(section => section).Single(row => "Total CAPEX".Equals(row[0].Value));
            Assert.True(summary.Capex.Total > 0);
            Assert.Equal(summary.Capex.Total, (double)total[1].Value, 6);
        }

        [Fact]
        public void AProjectWithoutProductionOrCo2GetsItsSheetAndItsGraphValues()
        {
            string file = SaveProject();
            ProjectSummary full = ProjectSummaryManager.Instance.AddProject(file);
            // The same file is opened twice so that one summary can be stripped while the other
            // keeps its production and CO2.
            ProjectSummary partial = ProjectSummaryManager.Instance.AddProject(file);
            // A project with no production, saved before CO2 quantities were written.
            partial.InvestmentProfile["Production"].Clear();
            partial.InvestmentProfile.Remove("CO2 emitted");

            ReportSheet sheet = new ReportSheetManager().AddSummary(partial);
            GraphDataList values = new GraphDataManager(new[] { full, partial }).AvailableGraphDataList;

            Assert.Contains(sheet.SelectMany(section => section), row => "Facilities costs".Equals(row[0].Value));
            // Values[1] belongs to the partial summary, second in the array. Its CO2 entry must be
            // null rather than failing.
            Assert.Null(values.Single(v => v.DisplayName == "Investment profile - CO2 emitted").Values[1]);
        }

        [Fact]
        public void ThePredefinedGraphValueSetsNameValuesOfASavedProject()
        {
            ProjectSummary summary = ProjectSummaryManager.Instance.AddProject(SaveProject());
            // The viewer's resource, as Application.GetResourceStream reads it from the assembly.
            var resources = new ResourceSet(typeof(GraphDataManager).Assembly.GetManifestResourceStream("ProjectViewer.g.resources"));
            // The resource is looked up by its lower-case path inside the viewer's g.resources.
            string xml = new StreamReader((Stream)resources.GetObject("resources/predefinedgraphdataseries.xml")).ReadToEnd();

            IList<UserSelectedSeriesSet> sets = UserSelectedSeriesSet.LoadFromXml(xml);

            GraphDataList values = new GraphDataManager(new[] { summary }).AvailableGraphDataList;
            Assert.NotEmpty(sets);
            // Each predefined set must be among the available values. The failure message names
            // the set's X series and its Y series.
            Assert.All(sets, set => Assert.True(values.Contains(set), set.NameX + " / " + string.Join(", ", set.NamesY)));
        }

        [Fact]
        public void TheGraphTakesTheProductionInTheDefaultUnitsAndTheCo2AsAQuantity()
        {
            // One project saved in Metric and in Oilfield units, both opened in the viewer.
            ProjectSummary metric = ProjectSummaryManager.Instance.AddProject(SaveProject(BuiltInUnitSet.Metric));
            ProjectSummary oilfield = ProjectSummaryManager.Instance.AddProject(SaveProject(BuiltInUnitSet.Oilfield));

            GraphDataList values = new GraphDataManager(new[] { metric, oilfield }).AvailableGraphDataList;

            GraphData oil = values.Single(v => v.DisplayName == "Investment profile - Oil");
            GraphData co2 = values.Single(v => v.DisplayName == "Investment profile - CO2 emitted");
            Assert.True(oil.Values[0] > 0);
            // The same field saved in both unit sets must give the same oil value for each
            // project. That holds only if both are shown in one unit.
            Assert.Equal(oil.Values[0].Value, oil.Values[1].Value, 6);
            // The oilfield project's oil unit must be the metric production value's default unit,
            // whatever units the file was saved in.
            Assert.Equal(((InvestmentProfileProductionValue)metric.InvestmentProfile["Production"]["Oil"]).DefaultUnit, oil.Units[1]);
            Assert.False(co2.IsCurrency);
            // CO2 is not currency: its unit is the CO2 production value's default unit.
            Assert.Equal(((InvestmentProfileProductionValue)metric.InvestmentProfile["CO2 emitted"]["CO2 emitted"]).DefaultUnit, co2.Units[0]);
        }
    }
}
