using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The topside's CO2 processing: its compression power follows the product spec and the CO2 it gets,
    /// and a membrane's heater is sized.
    /// </summary>
    [Collection("Unit database")]
    public class Co2ProcessingTests
    {
        public Co2ProcessingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        private class Inlet : ICo2ProcessingAdapter
        {
            public double Co2Percentage = 100;
            public Co2ProcessingProductSpec ProductSpec => Co2ProcessingProductSpec.Dense;
            public double MainInputGasFlowMMscfPerDay => 100;
            public double MainInputTemperatureDegC => 40;
            public double MainInputPressureBara => 2.5;
            public double MainInputCo2Percentage => Co2Percentage;
            public double FieldLevelGasMolecularWeight => 19;
        }

        [Fact]
        public void PowerFollowsTheProductSpecAndStopsWithoutCo2()
        {
            var inlet = new Inlet();
            var co2 = new Co2Processing("CO2 processing", inlet);
            QProperties p = ((IQTechnicalEngine)co2).Properties;
            ((IQTechnicalEngine)co2).Calculate();
            double dense_MW = co2.PowerRequirement_MW;
            // 100 MMscf/d is about 1.38 kmol/s; 2.5 to 150 bara takes four stages of some 5 MW each.
            Assert.InRange(dense_MW, 15, 30);
            Assert.True(co2.IsProcessingOccurring);

            p["ProductSpec"].Parse((int)Co2ProcessingProductSpec.Vapor);
            p["ProductSpec"].IsLocked = true;
            ((IRecalculable)co2).Recalculate(p["ProductSpec"]);
            Assert.InRange(co2.PowerRequirement_MW, 1, dense_MW - 1);

            inlet.Co2Percentage = 0;
            ((IQTechnicalEngine)co2).Calculate();
            Assert.False(co2.IsProcessingOccurring);
            Assert.Equal(0, co2.PowerRequirement_MW);
        }

        /// <summary>
        /// A new offshore gas project, Project > Field level data CO2 content 20 %, and the topsides gas processing's
        /// product spec set to pipeline gas (as its form's box does): the acid gas removal takes a CO2 membrane, whose
        /// heater warms the feed 20 K and is sized.
        /// </summary>
        [Fact]
        public void AMembraneForPipelineGasSizesItsHeater()
        {
            var project = Questor.Tests.Schematic.NewProjectTests.NewDefaultOffshoreProject(false);
            QValue co2Content = project.FieldDevProfile.Properties["CO2Content"];
            co2Content.Parse(20, QUnitID.Gas_concentration_Percentage);
            co2Content.IsLocked = true;
            project.CalculateAll();
            GasProcessing gasProcessing = project.ComponentsSorted.Single(c => c.ComponentType == ComponentType.TOPSIDES).SubProject.SubComponents.OfType<GasProcessing>().Single();
            QProperties p = ((IQTechnicalEngine)gasProcessing).Properties;
            p["Concept"].Parse((int)GasProcessingConcepts.Pipeline);
            p["Concept"].IsLocked = true;
            gasProcessing.ChangeProductSpec();
            gasProcessing.CalculateMeOnly();

            Assert.True(p["CO2MembraneSelection"].ToBoolean());
            Assert.True(gasProcessing.CO2MembraneHeaterWeightTe > 0);
            // Some 66 kg/s of gas at about 2.2 kJ/kg/K warmed 20 K: about 3 MW of heating medium.
            Assert.InRange(p["UtilityHeatingMediumDuty"].ToDouble(QUnitID.Heat_duty_Megawatts), 2, 4);
        }
    }
}
