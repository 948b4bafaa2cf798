using RalnoTo.Questor.Core;
using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>Converting a QValue between the units of its category, on the built-in metric unit set.</summary>
    [Collection("Unit database")]
    public class UnitConversionTests
    {
        public UnitConversionTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        private static QValue Real(QUnitCategoryID category)
        {
            return new QProperties().CreateProperty("Value", QValueType.Real, category);
        }

        [Fact]
        public void ALengthReadsBackInAnyUnitOfItsCategory()
        {
            QValue length = Real(QUnitCategoryID.LengthMedium);

            length.Parse(2.5, QUnitID.Length_Kilometres);

            Assert.Equal(QUnitID.Length_Metres, length.UnitID);
            Assert.Equal(2500.0, length.ToDouble(QUnitID.Length_Metres), 9);
            Assert.Equal(2500.0 / 0.3048, length.ToDouble(QUnitID.Length_Feet), 9);
        }

        [Fact]
        public void ATemperatureConvertsWithItsOffset()
        {
            QValue temperature = Real(QUnitCategoryID.Temperature);

            temperature.Parse(100.0, QUnitID.Temperature_Degrees_Centigrade);

            Assert.Equal(212.0, temperature.ToDouble(QUnitID.Temperature_Degrees_Fahrenheit), 9);
            Assert.Equal(373.15, temperature.ToDouble(QUnitID.Temperature_Kelvin), 9);
        }

        [Fact]
        public void AnOilDensityConvertsToAndFromApiGravity()
        {
            QValue density = Real(QUnitCategoryID.DensityOil);

            density.Parse(35.0, QUnitID.Liquid_density_Degrees_API);

            Assert.Equal(141.5 / (35.0 + 131.5) * 997.95, density.ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre), 9);
            Assert.Equal(35.0, density.ToDouble(QUnitID.Liquid_density_Degrees_API), 9);
        }

        [Fact]
        public void AUnitSetChoosesTheDefaultUnitOfNewValues()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Oilfield);

            QValue flow = Real(QUnitCategoryID.GasStandardFlow);

            Assert.Equal(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, flow.UnitID);
        }
    }
}
