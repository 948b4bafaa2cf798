using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using System.Linq;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The subsea development: the links it accepts and how it classes a tie-back host.
    /// </summary>
    [Collection("Unit database")]
    public class SubseaTests
    {
        public SubseaTests()
        {
            // The subsea's property definitions carry units.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void ASubseaTakesDrillingUpstreamAndOneHostDownstream()
        {
            var subsea = new Subsea("", null);

            Assert.True(subsea.IsLinkValid(new Sink("D") { ComponentType = ComponentType.DRILLING }, LinkDirection.INPUT));
            Assert.False(subsea.IsLinkValid(new Sink("D") { ComponentType = ComponentType.DRILLING }, LinkDirection.OUTPUT));
            Assert.True(subsea.IsLinkValid(new Sink("T") { ComponentType = ComponentType.TOPSIDES }, LinkDirection.OUTPUT));
            Assert.False(subsea.IsLinkValid(new Sink("B") { ComponentType = ComponentType.BARGE }, LinkDirection.OUTPUT));
        }

        [Fact]
        public void ASubseaTiedBackToATopsideDeliversAtPressuresItsSheetAccepts()
        {
            // A new North Sea project (behind NewProject's licence line), its wells, the subsea and the host linked as the schematic links them.
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc"));
            QFieldDevComponent topsides = Domain.ProjectCostsTests.Place(project, ComponentType.TOPSIDES);
            project.CreateLink(topsides, Domain.ProjectCostsTests.Place(project, ComponentType.JACKET));
            QFieldDevComponent wells = Domain.ProjectCostsTests.Place(project, ComponentType.DRILLING);
            QFieldDevComponent subsea = Domain.ProjectCostsTests.Place(project, ComponentType.SUBSEA);
            Assert.True(project.CreateLink(wells, subsea));
            wells.ApplyChanges();
            Assert.True(project.CreateLink(subsea, topsides));
            subsea.ApplyChanges();
            QProperties properties = ((IQTechnicalEngine)subsea).Properties;

            Assert.Equal(QValueStatusLevel.Normal, properties["ProductionTopOfRiserPressure"].Status.Level);
            Assert.Equal(QValueStatusLevel.Normal, properties["TestServiceTopOfRiserPressure"].Status.Level);
            properties["ProductionTopOfRiserPressure"].Parse(0.5, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Critical, properties["ProductionTopOfRiserPressure"].Status.Level);
        }

        [Fact]
        public void JacketsAndGravityBasesAreFixedPlatformsAndFloatersAndSubseaTieBacksAreNot()
        {
            var subsea = new Subsea("", null);

            Assert.True(subsea.IsTieBackAFixedPlatform(SpecificType.FourLeggedJacket));
            Assert.True(subsea.IsTieBackAFixedPlatform(SpecificType.GBSConv));
            Assert.False(subsea.IsTieBackAFixedPlatform(SpecificType.SemiSub));
            Assert.False(subsea.IsTieBackAFixedPlatform(SpecificType.StspTieback));
        }

        /// <summary>
        /// A North Sea field's wells (oil unless told otherwise), tied back by a subsea to a topsides on
        /// its jacket, linked as the schematic links them.
        /// </summary>
        internal static Subsea TiedBackSubsea(bool? oil = null)
        {
            var project = new QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(true, "Europe", "Norway", "North Sea", "TechData/OffTechNorthSea.qft", "CostData/OffCostNorthSea.qfc", oil));
            QFieldDevComponent topsides = Domain.ProjectCostsTests.Place(project, ComponentType.TOPSIDES);
            project.CreateLink(topsides, Domain.ProjectCostsTests.Place(project, ComponentType.JACKET));
            QFieldDevComponent wells = Domain.ProjectCostsTests.Place(project, ComponentType.DRILLING);
            var subsea = (Subsea)Domain.ProjectCostsTests.Place(project, ComponentType.SUBSEA);
            Assert.True(project.CreateLink(wells, subsea));
            wells.ApplyChanges();
            Assert.True(project.CreateLink(subsea, topsides));
            subsea.ApplyChanges();
            return subsea;
        }

        /// <summary>
        /// A commingling manifold placed on the subsea layout between its first well item and the
        /// tie-back; gives the manifold's new link onward to the tie-back.
        /// </summary>
        internal static SubseaLink PlaceComminglingManifoldBeforeTheTieBack(Subsea subsea, out SubseaManifold manifold)
        {
            var link = (SubseaLink)subsea.SubProject.SubComponents.OfType<SubseaItem>().First().OutboundLinks[0];
            manifold = (SubseaManifold)subsea.Configuration.AddSubseaNodeComponent("Manifold_Commingling");
            var onward = (SubseaLink)subsea.Configuration.AddSubseaLink(manifold, link.OutboundLinks[0]);
            subsea.Configuration.MoveSubseaLinkDestination(link, link.OutboundLinks[0], manifold);
            return onward;
        }

        [Fact]
        public void GasLiftAddsItsPerWellRateInMillionScfADayToTheSubseasFlow()
        {
            Subsea subsea = TiedBackSubsea();
            QProperties properties = ((IQTechnicalEngine)subsea).Properties;
            var args = new RalnoTo.Questor.Domain.Component.Metrics.ComponentMetricsSectionArgs(new QFieldDevComponent[] { subsea }, true, "$", 0, 1, 1, 1);
            double withoutGasLift = subsea.GetTotalFlowBPD(args);
            // Gas lift switched on and its rate per well typed into the input sheet: 2 MMscf/d.
            properties["GasLiftService"].IsLocked = true;
            properties["GasLiftService"].ForceParse(true);
            properties["WellGasLiftFlowratePerWell"].IsLocked = true;
            properties["WellGasLiftFlowratePerWell"].ForceParse(2.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            Assert.Equal(2.0 * properties["ProductionWells"].ToInt(), subsea.GetTotalFlowBPD(args) - withoutGasLift, 6);
        }

        [Fact]
        public void TheSubseasMultiphasePumpingPowerIsItsPumpsPower()
        {
            Subsea subsea = TiedBackSubsea();
            // A commingling manifold placed between a well item and the tie-back, its multiphase pump ticked on its editor.
            PlaceComminglingManifoldBeforeTheTieBack(subsea, out SubseaManifold manifold);
            QValue pumping = ((IQTechnicalEngine)manifold).Properties["MultiphasePumpingSelected"];
            pumping.IsLocked = true;
            pumping.ForceParse(true);
            subsea.ApplyChanges();

            double pumps = subsea.GetMultiphasePumps().Sum(pump => pump.TotalPumpPower_MW);
            Assert.True(pumps > 0.0);
            Assert.Equal(pumps, ((IQTechnicalEngine)subsea).Properties["MultiphasePumpingPower"].ToDouble(QUnitID.Mechanical_power_Megawatts), 6);
        }
    }
}
