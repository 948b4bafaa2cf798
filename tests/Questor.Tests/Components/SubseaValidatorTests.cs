/*
 * Exercises the subsea validators one at a time, on QValues built in a shared property sheet
 * without a project. Each test creates the inputs a validator reads and hands those QValue objects
 * to its constructor, then parses the checked value and reads the resulting status. The validator
 * keeps the input objects, so a later change to an input is seen the next time the checked value
 * is parsed. The last test wires subsea equipment to the same sheet through an adapter, to check
 * that it copies the development's water depth on Calculate and again on Recalculate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Components
{
    /// <summary>
    /// The checks a subsea development puts on its spare slots, riser pressures and flows, and
    /// the equipment placed on its schematic.
    /// </summary>
    [Collection("Unit database")]
    public class SubseaValidatorTests
    {
        /// <summary>
        /// A new sheet per test, since xUnit builds a fresh instance for each; the equipment test
        /// finds its WaterDepth in this sheet by name.
        /// </summary>
        private readonly QProperties _properties = new QProperties();

        public SubseaValidatorTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>
        /// Creates a dimensionless integer in the shared sheet and parses the given count into it,
        /// so that it can be handed to a validator as an input.
        /// </summary>
        private QValue Integer(string name, int value)
        {
            QValue qValue = _properties.CreateProperty(name, QValueType.Integer, QUnitCategoryID.Dimensionless);
            qValue.Parse(value);
            return qValue;
        }

        [Fact]
        public void SpareSlotsMustFitTheFreeSlotsOfTheItemsTheWellsNeed()
        {
            // Five wells at four per item need two items, which leave three free slots.
            QValue spareSlots = _properties.CreateProperty("SpareSlots", QValueType.Integer, QUnitCategoryID.Dimensionless);
            QValue wellsPerItem = Integer("MaximumWellsPerItem", 4);
            // Inputs in order: production 3, water injection 2, gas injection 0, then the
            // wells-per-item value, kept in wellsPerItem so that it can be cleared later.
            spareSlots.Validator = new SubseaSpareSlotsQValueValidator(Integer("ProductionWells", 3), Integer("WaterInjectionWells", 2),
                Integer("GasInjectionWells", 0), wellsPerItem);

            // With 5 wells at 4 per item, ceil(5/4) = 2 items give 8 slots with 5 used, so 3 spare
            // is exactly the free count and stays Normal.
            spareSlots.Parse(3);
            Assert.Equal(QValueStatusLevel.Normal, spareSlots.Status.Level);

            // One spare slot more than the 3 free is only a Warning.
            spareSlots.Parse(4);
            Assert.Equal(QValueStatusLevel.Warning, spareSlots.Status.Level);

            // A negative count is Critical whatever the wells.
            spareSlots.Parse(-1);
            Assert.Equal(QValueStatusLevel.Critical, spareSlots.Status.Level);

            // Satellites have no maximum wells per item, so any count of spare slots fits.
            wellsPerItem.ResetToNull();
            // Parsing again re-runs the check, now against the cleared input.
            spareSlots.Parse(4);
            Assert.Equal(QValueStatusLevel.Normal, spareSlots.Status.Level);
        }

        [Fact]
        public void ATopOfRiserPressureIsCheckedOnlyOnALineInUse()
        {
            // The ratio and the service flag are the inputs the validator is built with; only the
            // flag is varied below.
            QValue ratio = _properties.CreateProperty("GasLiftRatio", QValueType.Real, QUnitCategoryID.Dimensionless);
            ratio.Parse(600.0);
            QValue service = _properties.CreateProperty("GasLiftService", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            service.Parse(false);
            QValue pressure = _properties.CreateProperty("GasLiftTopOfRiserPressure", QValueType.Real, QUnitCategoryID.Pressure);
            pressure.Validator = new SubseaTopOfRiserPressureQValueValidator("Gas lift", ratio, service);

            // With the service flag false the line is out of use, so even 0.5 bara passes as
            // Normal.
            pressure.Parse(0.5, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Normal, pressure.Status.Level);

            service.Parse(true);
            // The same 0.5 bara is parsed again after the flag turns true, because the check runs
            // on parse; now it is Critical.
            pressure.Parse(0.5, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Critical, pressure.Status.Level);
            // The status text opens with the label given to the constructor.
            Assert.StartsWith("Gas lift pressure at the top of the riser", pressure.Status.Text);
        }

        [Fact]
        public void ANegativeProductionFlowIsInvalid()
        {
            QValue flow = _properties.CreateProperty("ProductionGasFlow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            flow.Validator = new SubseaProductionGasFlowQValueValidator();

            // This validator takes no inputs, and one negative MMscf/d is enough to make the flow
            // Critical.
            flow.Parse(-1.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            Assert.Equal(QValueStatusLevel.Critical, flow.Status.Level);
        }
        [Fact]
        public void EquipmentStandsAtTheDevelopmentsWaterDepth()
        {
            QValue developmentDepth = _properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMarine);
            developmentDepth.Parse(350.0, QUnitID.Length_Metres);
            // The adapter wraps the test's sheet, whose WaterDepth property serves as the
            // development's depth that the equipment copies.
            var equipment = new SubseaEquipment("SubseaEquipment01", new SubseaEquipmentAdapter(_properties));
            QProperties p = ((IQTechnicalEngine)equipment).Properties;

            ((IQTechnicalEngine)equipment).Calculate();
            Assert.Equal(350.0, p[SubseaEquipment.PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres), 6);

            developmentDepth.Parse(400.0, QUnitID.Length_Metres);
            ((IRecalculable)equipment).Recalculate(p[SubseaEquipment.PropertyName.WaterDepth]);
            Assert.Equal(400.0, p[SubseaEquipment.PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres), 6);
        }
    }
}
