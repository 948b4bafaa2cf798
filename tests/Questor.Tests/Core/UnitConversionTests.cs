/*
 * Checks that a QValue made in a unit category reads back in the other units of that category,
 * once the shared unit database holds a built-in unit set. The cases cover plain factors, offset
 * scales, nonlinear API gravity, gauge pressure, flow units taken from other categories and a
 * validator's warning text. xUnit builds a new instance for each test, so the constructor reloads
 * the metric set before every test, which undoes the one test that switches to oilfield units.
 */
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

        /// <summary>
        /// Each call makes a fresh real property in its own QProperties, so no test sees another
        /// test's value or status.
        /// </summary>
        private static QValue Real(QUnitCategoryID category)
        {
            return new QProperties().CreateProperty("Value", QValueType.Real, category);
        }

        [Fact]
        public void ALengthReadsBackInAnyUnitOfItsCategory()
        {
            QValue length = Real(QUnitCategoryID.LengthMedium);

            // 2.5 km is stored in the category's metric default, metres, as 2500 m, and reads as
            // 2500 / 0.3048 ≈ 8202.1 ft.
            length.Parse(2.5, QUnitID.Length_Kilometres);

            Assert.Equal(QUnitID.Length_Metres, length.UnitID);
            Assert.Equal(2500.0, length.ToDouble(QUnitID.Length_Metres), 9);
            Assert.Equal(2500.0 / 0.3048, length.ToDouble(QUnitID.Length_Feet), 9);
        }

        [Fact]
        public void ATemperatureConvertsWithItsOffset()
        {
            QValue temperature = Real(QUnitCategoryID.Temperature);

            // Offset scales need more than a factor: 100 °C × 1.8 + 32 = 212 °F, and 100 + 273.15
            // = 373.15 K.
            temperature.Parse(100.0, QUnitID.Temperature_Degrees_Centigrade);

            Assert.Equal(212.0, temperature.ToDouble(QUnitID.Temperature_Degrees_Fahrenheit), 9);
            Assert.Equal(373.15, temperature.ToDouble(QUnitID.Temperature_Kelvin), 9);
        }

        [Fact]
        public void AnEmptyTemperatureStaysEmptyWhenItsUnitChanges()
        {
            QValue temperature = Real(QUnitCategoryID.Temperature);

            // With no value set, a unit change must not turn the null into a number through the
            // temperature offset; only the unit moves.
            temperature.ChangeUnit(QUnitID.Temperature_Degrees_Fahrenheit);

            Assert.True(temperature.IsNull);
            Assert.Equal(QUnitID.Temperature_Degrees_Fahrenheit, temperature.UnitID);
        }

        [Fact]
        public void AnOilDensityConvertsToAndFromApiGravity()
        {
            QValue density = Real(QUnitCategoryID.DensityOil);

            // API gravity is not linear, so 35 °API is 141.5 / (35 + 131.5) × 997.95 ≈ 848.1
            // kg/m3, and it must read back as exactly 35.
            density.Parse(35.0, QUnitID.Liquid_density_Degrees_API);

            Assert.Equal(141.5 / (35.0 + 131.5) * 997.95, density.ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre), 9);
            Assert.Equal(35.0, density.ToDouble(QUnitID.Liquid_density_Degrees_API), 9);
        }

        [Fact]
        public void AUnitSetChoosesTheDefaultUnitOfNewValues()
        {
            // This changes the shared database to oilfield units; the next test's constructor
            // restores metric.
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Oilfield);

            QValue flow = Real(QUnitCategoryID.GasStandardFlow);

            Assert.Equal(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, flow.UnitID);
        }

        // Values read or parsed in a unit of another core category, as the program's callers do:
        // the unit stands in the value's category with the factor to its base.

        [Fact]
        public void AnOrdinaryPressureParsedInBarGaugeIsTheAbsolutePressureLessOneAtmosphere()
        {
            // As the oil processing concept sets a separator's operating pressure.
            QValue pressure = Real(QUnitCategoryID.Pressure);

            // Gauge units add one atmosphere, so 10 barg is 11.01325 bara, or (11.01325e5 −
            // 101325) / 6894.757 ≈ 145.04 psig.
            pressure.Parse(10.0, QUnitID.Design_pressure_Bar_gauge);

            Assert.Equal(11.01325, pressure.ToDouble(QUnitID.Pressure_Bars_absolute), 9);
            Assert.Equal(10.0, pressure.ToDouble(QUnitID.Design_pressure_Bar_gauge), 9);
            Assert.Equal(11.01325e5 / 6894.757293168 - 101325 / 6894.757293168,
                pressure.ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge), 9);
        }

        [Fact]
        public void AVolumeFlowReadsInTheFlowUnitsOfItsCallers()
        {
            // LNG inlet capacity given in MMbbl/d; water injection flow read in MMscf/d; a liquid
            // flow limit read in an LNG unit.
            QValue lng = Real(QUnitCategoryID.LNGFlowrate);
            // 1 MMbbl/d is 158987.294928 m3/d, read through a unit of the LNG category.
            lng.Parse(1.0, QUnitID.Liquid_volume_flow_Million_barrels_per_day);
            Assert.Equal(158987.294928, lng.ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day), 5);

            QValue water = Real(QUnitCategoryID.LiquidVolumeFlow);
            // 28316.846592 m3/d is one million cubic feet a day, and 28316.846592 × 997.95 / 24
            // kg/h as mass.
            water.Parse(28316.846592, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            Assert.Equal(1.0, water.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day), 9);
            Assert.Equal(28316.846592 * 997.95 / 24, water.ToDouble(QUnitID.Mass_flow_Kilograms_per_hour), 4);
            Assert.Equal(28316.846592, water.ToDouble(QUnitID.LNG_flowrate_cubic_metre_per_day), 6);
        }

        [Fact]
        public void ALiquidFlowAboveItsLimitIsWarnedOfTheLimitInTheUnitItWasEnteredIn()
        {
            // The LNG liquid flow limit of 2 MMbbl/d, told for a flow entered in m3/d.
            QValue flow = Real(QUnitCategoryID.LiquidVolumeFlow);
            flow.Validator = new RalnoTo.Questor.Lng.LiquidFlowQValueValidator();
            flow.ChangeUnit(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

            // 400000 m3/d is above the 2 MMbbl/d limit of 317974.59 m3/d, so the status is a
            // warning, and its text gives the limit in the unit the flow carries.
            flow.Parse(400000.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);

            Assert.Equal(QValueStatusLevel.Warning, flow.Status.Level);
            Assert.Equal("Liquid flow should be less than " + 317974.59 + " " + flow.QUnit.Abbr, flow.Status.Text);
        }
    }
}
