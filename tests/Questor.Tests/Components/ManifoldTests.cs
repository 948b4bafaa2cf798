using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The topsides' manifolding as the program builds it for a platform with wellheads.
    /// </summary>
    [Collection("Unit database")]
    public class ManifoldTests
    {
        public ManifoldTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>The project's topsides with the Wellhead function ticked on its editor, recalculated.</summary>
        private static Manifolding WellheadManifolding(QFieldDevProject project, out QProperties t)
        {
            Topside topsides = project.ComponentsSorted.OfType<Topside>().First();
            t = ((IQTechnicalEngine)topsides).Properties;
            t["Wellhead"].Parse(true);
            t["Wellhead"].IsLocked = true;
            ((IRecalculable)topsides).Recalculate(t["Wellhead"]);
            topsides.ApplyChanges();
            project.CalculateAll();
            return (Manifolding)topsides.GetSubComponent(Topside.TopsidesSubComponent.Manifolding);
        }

        /// <summary>
        /// A new offshore oil project whose topsides get the Wellhead function: the production and
        /// water injection manifolds hold the topsides' oil and water injection capacities, the
        /// production meter sees their gross liquid in Mbbl/d, and the production manifold is sized
        /// and weighed for that liquid, not for a thousand times more.
        /// </summary>
        [Fact]
        public void TheWellheadManifoldsCarryTheTopsidesFlows()
        {
            Manifolding manifolding = WellheadManifolding(Schematic.NewProjectTests.NewDefaultOffshoreProject(), out QProperties t);
            var production = (ProductionManifold)manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Production);
            QProperties p = ((IQTechnicalEngine)production).Properties;
            QProperties w = ((IQTechnicalEngine)manifolding.GetSubComponent(Manifolding.ManifoldingSubType.WaterInjection)).Properties;
            const QUnitID mbpd = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;

            Assert.Equal(t["OilProcCapacity"].ToDouble(mbpd), p["HCLiquidFlow"].ToDouble(mbpd), 6);
            Assert.Equal(t["WICapacity"].ToDouble(mbpd), w["WaterFlow"].ToDouble(mbpd), 6);
            Assert.Equal(p["HCLiquidFlow"].ToDouble(mbpd) + p["WaterFlow"].ToDouble(mbpd), production.MultiphaseMeterLiquidFlow_Mbblpd, 6);
            // Some 56 Mbbl/d of oil and 6 Mbbl/d of water over 21 inlets weigh about 31 te.
            Assert.InRange(p["Weight"].ToDouble(QUnitID.Mass_Tonnes), 10, 60);
            // The test manifold takes one well's share of that liquid through a line of some 6 inches.
            var test = (TestManifold)manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Test);
            QProperties tp = ((IQTechnicalEngine)test).Properties;
            Assert.Equal((tp["HCLiquidFlow"].ToDouble(mbpd) + tp["WaterFlow"].ToDouble(mbpd)) / (tp["PlatformWellCount"].ToInt() + tp["RemoteWellCount"].ToInt()), test.MultiphaseMeterLiquidFlow_Mbblpd, 6);
            Assert.InRange(tp["Weight"].ToDouble(QUnitID.Mass_Tonnes), 5, 30);
        }

        /// <summary>
        /// With the Wellhead function the production manifold's gas is the topsides' oil capacity times
        /// the profile's GOR in scf/bbl over 1000 (oil), or the capacity over its LGR in bbl/MMscf times
        /// 1000 (gas), in MMscf/d.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheProductionManifoldsGasComesFromTheProfilesRatio(bool oil)
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject(oil);
            Manifolding manifolding = WellheadManifolding(project, out QProperties t);
            QProperties p = ((IQTechnicalEngine)manifolding.GetSubComponent(Manifolding.ManifoldingSubType.Production)).Properties;
            QProperties profile = project.FieldDevProfile.Properties;
            double capacity = t["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            double expected = oil
                ? capacity * profile["GorCalculated"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel) / 1000.0
                : capacity / profile["LgrCalculated"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet) * 1000.0;

            Assert.True(expected > 0);
            Assert.Equal(expected, p["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 6);
        }
    }
}
