using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The gas processing units: the dehydrator's spec.
    /// </summary>
    [Collection("Unit database")]
    public class GasProcessingTests
    {
        public GasProcessingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>
        /// A new offshore oil project's topsides, Gas processing (pipeline gas, dehydrated): the water content picked as the
        /// dehydration spec stays picked through a calculation, keeps the concept's 3 kg/MMscf, and sets the dewpoint from it.
        /// </summary>
        [Fact]
        public void AWaterSpecPickedForDehydrationIsKeptAndSetsTheDewpoint()
        {
            QFieldDevProject project = Schematic.NewProjectTests.NewDefaultOffshoreProject();
            QProperties p = ((IQTechnicalEngine)project.ComponentsSorted.OfType<Topside>().Single().SubProject.SubComponents.OfType<GasProcessing>().Single()).Properties;
            // What a list of the spec leaves on the value.
            p["GasDehydrationSpec"].ForceParse((int)GasDehydrationSpec.Water);
            project.CalculateAll();

            Assert.Equal(GasDehydrationSpec.Water, (GasDehydrationSpec)p["GasDehydrationSpec"].ToInt());
            double water = p["WaterRate"].ToDouble(QUnitID.Water_content_of_gas_Kilogram_per_million_standard_cubic_foot);
            Assert.Equal(3.0, water, 6);
            // The dewpoint at the 70 bara spec pressure holds that water: about -0.3 deg C.
            double dewpoint = p["DehydrationTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            Assert.Equal(water, GasDehydrator.GetWaterContent(70, dewpoint), 1);
        }
    }
}
