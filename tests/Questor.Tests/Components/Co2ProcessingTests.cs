/*
 * Checks that the CO2 processing unit's compression power is larger for a dense product than for a
 * vapour product, and that both power and the processing flag drop to zero once its inlet carries
 * no CO2.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The topside's CO2 processing: its compression power follows the product spec and the CO2 it gets.
    /// </summary>
    [Collection("Unit database")]
    public class Co2ProcessingTests
    {
        /// <summary>
        /// The power assertions read PowerRequirement_MW as plain doubles, so the metric unit set
        /// is loaded before each test.
        /// </summary>
        public Co2ProcessingTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>
        /// Fixed inlet conditions feeding the component; only Co2Percentage is a settable field, so
        /// the test can cut the CO2 without building a new adapter.
        /// </summary>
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

            // The spec is stored as its enum's integer and locked before Recalculate is given that
            // property.
            p["ProductSpec"].Parse((int)Co2ProcessingProductSpec.Vapor);
            p["ProductSpec"].IsLocked = true;
            ((IRecalculable)co2).Recalculate(p["ProductSpec"]);
            Assert.InRange(co2.PowerRequirement_MW, 1, dense_MW - 1);

            // With no CO2 at the inlet, a full Calculate must switch processing off and give
            // exactly zero power.
            inlet.Co2Percentage = 0;
            ((IQTechnicalEngine)co2).Calculate();
            Assert.False(co2.IsProcessingOccurring);
            Assert.Equal(0, co2.PowerRequirement_MW);
        }
    }
}
