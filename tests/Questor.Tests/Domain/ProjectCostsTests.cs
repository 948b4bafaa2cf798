using System.IO;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// The costs of an offshore project whose components are placed as the schematic places them
    /// (behind the licence check of the component tabs): the project's capex, its contingency and
    /// its capex schedule follow the components' inputs.
    /// </summary>
    [Collection("Unit database")]
    public class ProjectCostsTests
    {
        private readonly QFieldDevProject _project;

        public ProjectCostsTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            string dir = System.AppDomain.CurrentDomain.BaseDirectory;
            JetDBReader.SetJetOffshoreTechnicalDBReader(Path.Combine(dir, "TechData", "OffTechNorthSea.qft"));
            JetDBReader.SetJetOffshoreCostDBReader(Path.Combine(dir, "CostData", "OffCostNorthSea.qfc"));
            ProductionProfile profile = new ProductionProfileFactory().Create();
            profile.Properties["NumberProducingWells"].Parse(2);
            _project = new QFieldDevProject("Field", profile);
        }

        /// <summary>The lines of schMain_AddNodeFinished that add a component to the project.</summary>
        private QFieldDevComponent Place(ComponentType type)
        {
            QFieldDevComponent component = DomainManager.Instance().CreateComponent(type, _project.NextComponentID(type), _project, "");
            component.CalculationOn();
            _project.AddComponent(component);
            component.ApplyChanges();
            return component;
        }

        private double ComponentCapexMillions()
        {
            _project.CalculateAll();
            return _project.ProjectCost.Properties["TotalComponentCapex"].ToDouble();
        }

        [Fact]
        public void TheProjectsComponentCapexFollowsTheStructuresWaterDepth()
        {
            QValue waterDepth = ((IQTechnicalEngine)Place(ComponentType.GBS)).Properties["WaterDepth"];
            double shallow = ComponentCapexMillions();
            // Typed into the input sheet: the value is locked as the user's own.
            waterDepth.Parse(waterDepth.ToDouble(QUnitID.Length_Metres) + 200.0, QUnitID.Length_Metres);
            waterDepth.IsLocked = true;
            double deep = ComponentCapexMillions();

            Assert.True(shallow > 0);
            Assert.True(deep > shallow);
        }

        [Fact]
        public void AFixedContingencyIsAddedToTheStructuresCost()
        {
            var gbs = (IQCostEngine)Place(ComponentType.GBS);
            _project.CalculateAll();
            double subTotal = gbs.RootCostValue.ExtractCost("SubTotalMinusConting");

            // What frmContingency's OK leaves on the project: a fixed contingency of 10 %.
            Contingency contingency = _project.Contingency;
            contingency.DefaultOption = ContingencyOption.Fixed;
            contingency.DefaultFixedValue = 10.0;
            contingency.Calculate();
            _project.CalculateAll();

            Assert.True(subTotal > 0);
            Assert.Equal(Maths.Round(0.1 * subTotal, -3), gbs.RootCostValue.ExtractCost("ContingTot"), 6);
            Assert.Equal(subTotal + Maths.Round(0.1 * subTotal, -3), (double)gbs.RootCostValue.CostValue, 6);
        }

        [Fact]
        public void TheCapexScheduleDrillsOverTheDrillingRigDays()
        {
            QProperties drilling = ((IQTechnicalEngine)Place(ComponentType.DRILLING)).Properties;
            var schedule = new Schedule(_project);
            schedule.Calculate();
            var component = schedule.AllComponents().Single();
            double rigDays = drilling["PlatformRigDays"].ToDouble(QUnitID.Time_Days);

            Assert.True(rigDays > 0);
            Assert.Equal(rigDays, component.Activity(SchedulingActivityCode.Drilling).Duration.ToDouble(), 6);
            Assert.Equal(rigDays, component.Duration, 6);
        }
    }
}
