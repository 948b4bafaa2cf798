using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.ProjectViewer;
using Xunit;

namespace Questor.Tests.UserTools
{
    /// <summary>
    /// The project viewer opens a project file that the main program's own save wrote.
    /// </summary>
    [Collection("Unit database")]
    public class ProjectViewerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public ProjectViewerTests()
        {
            Directory.CreateDirectory(_folder);
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Saves an offshore oil field with the main program's save and returns the project file.
        /// </summary>
        private string SaveProject()
        {
            DomainManager domainManager = DomainManager.Instance();
            domainManager.ResetDatabases();
            string data = AppDomain.CurrentDomain.BaseDirectory;
            domainManager.SetOffshoreCostDatabase(Path.Combine(data, "CostData", "OffCostNorthSea.qfc"));
            domainManager.SetOffshoreTechnicalDatabase(Path.Combine(data, "TechData", "OffTechNorthSea.qft"));
            // An offshore oil field whose yearly production the user has typed in.
            ProductionProfile profile = domainManager.CreateProductionProfile();
            QProperties field = profile.Properties;
            field["ProjectName"].Parse("Field A");
            field["OffOn"].Parse(true);
            field["MainProduct"].Parse(true);
            field["WaterDepth"].Parse(120.0, QUnitID.Length_Metres);
            foreach (string typed in new[] { "OilProfile", "GasProfile", "ProducedWaterProfile" })
            {
                field[typed].Parse(new[] { 0.0, 5.0, 4.0, 2.0 });
                field[typed].IsLocked = true;
            }
            string file = Path.Combine(_folder, "Field A.qpr");
            domainManager.SaveProject(new QFieldDevProject("Field A", profile), null, null, null, file, string.Empty, out _);
            return file;
        }

        [Fact]
        public void TheViewerReadsTheSummaryOfASavedProject()
        {
            ProjectSummary summary = ProjectSummaryManager.Instance.AddProject(SaveProject());

            Assert.Equal("Field A", summary.Title);
            Assert.Equal("Offshore", summary.PrimaryLocation);
            Assert.Equal(120.0, summary.TechnicalDetails["Water depth"].Value.Value, 6);
            Assert.Equal("North Sea", summary.ProcurementStrategyOffshore.Name);
        }

        [Fact]
        public void ThePredefinedGraphValueSetsNameValuesOfASavedProject()
        {
            ProjectSummary summary = ProjectSummaryManager.Instance.AddProject(SaveProject());
            // The viewer's resource, as Application.GetResourceStream reads it from the assembly.
            var resources = new ResourceSet(typeof(GraphDataManager).Assembly.GetManifestResourceStream("ProjectViewer.g.resources"));
            string xml = new StreamReader((Stream)resources.GetObject("resources/predefinedgraphdataseries.xml")).ReadToEnd();

            IList<UserSelectedSeriesSet> sets = UserSelectedSeriesSet.LoadFromXml(xml);

            GraphDataList values = new GraphDataManager(new[] { summary }).AvailableGraphDataList;
            Assert.NotEmpty(sets);
            Assert.All(sets, set => Assert.True(values.Contains(set), set.NameX + " / " + string.Join(", ", set.NamesY)));
        }
    }
}
