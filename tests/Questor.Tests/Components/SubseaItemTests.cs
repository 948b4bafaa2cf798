using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// A subsea development's wells, templates and clusters: the manifolding they are costed from.
    /// </summary>
    [Collection("Unit database")]
    public class SubseaItemTests
    {
        public SubseaItemTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void AGasFieldClustersProductionManifoldingIsSizedOnEachWellsShareOfTheGas()
        {
            Subsea subsea = SubseaTests.TiedBackSubsea(oil: false);

            // 271 MMscf/d over 15 wells is 18 MMscf/d a well: each cluster's production header and
            // branches weigh well under a tonne, rounded up to one.
            Assert.Equal(270.8, ((IQTechnicalEngine)subsea).Properties["ProductionGasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 1);
            Assert.All(subsea.SubProject.SubComponents.OfType<SubseaItem>(), item =>
                Assert.Equal(1.0, ((IQCostEngine)item).RootCostValue.ReturnQCostValue("ManifoldPipeValvesProduction").Quantity));
        }

        [Fact]
        public void AnX65ProductionLinesManifoldingIsPricedAsCarbonSteel()
        {
            Subsea subsea = SubseaTests.TiedBackSubsea(oil: false);
            SubseaItem cluster = subsea.SubProject.SubComponents.OfType<SubseaItem>().First();
            // The production lines' material picked on the subsea editor.
            double RateWith(RalnoTo.Questor.Domain.Component.PipeSize.Material picked)
            {
                QValue material = ((IQTechnicalEngine)subsea).Properties["ProductionFlowlineMaterial"];
                material.ForceParse((int)picked);
                material.IsLocked = true;
                ((IRecalculable)subsea).Recalculate(material);
                subsea.ApplyChanges();
                return ((IQCostEngine)cluster).RootCostValue.ReturnQCostValue("ManifoldPipeValvesProduction").UnitRate;
            }

            double x60Rate = RateWith(RalnoTo.Questor.Domain.Component.PipeSize.Material.CarbonSteelX60);
            Assert.True(x60Rate > 0.0);
            Assert.Equal(x60Rate, RateWith(RalnoTo.Questor.Domain.Component.PipeSize.Material.CarbonSteelX65), 6);
        }
    }
}
