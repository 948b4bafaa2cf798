/*
 * Checks StaticRangeQValueValidator through QValues. Limits are added with a level, a side, and an
 * inclusive or exclusive comparison, in the unit the validator was built with, and each Parse
 * converts the value into that unit before comparing. Critical breaches make a value invalid while
 * warnings leave it valid. The tests also cover limits declared by QValueLimit attributes, the
 * StatusChanged event, clamping with ParseWithinLimits, and the lock that only ForceParse gets
 * past.
 */
using RalnoTo.Questor.Core;
using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>Value names of the kind the components declare, with their definitions and limits.</summary>
    public static class SampleValueNames
    {
        /// <summary>
        /// The attribute's limit is compared in metres, the definition's unit, whatever unit a
        /// value is parsed in.
        /// </summary>
        [QValueDefinition(WaterDepth, "Water depth", QValueType.Real, QUnitCategoryID.LengthMedium, QUnitID.Length_Metres)]
        [QValueLimit("Deeper than #limit#", 3000.0, QValueStatusLevel.Critical,
            StaticRangeQValueValidator.LimitType.Maximum, StaticRangeQValueValidator.ComparisonType.Inclusive)]
        public const string WaterDepth = "WaterDepth";
    }

    /// <summary>A QValue's limits, validation, status and lock, on the built-in metric unit set.</summary>
    [Collection("Unit database")]
    public class QValueValidationTests
    {
        public QValueValidationTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>A pressure that must be at least 1 bara and should be at most 100 bara.</summary>
        private static QValue Pressure()
        {
            // A fresh sheet on each call, so each test's pressure starts empty with its own
            // validator.
            QValue pressure = new QProperties().CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            var validator = new StaticRangeQValueValidator(QUnitID.Pressure_Bars_absolute);
            // The #limit# marker in the message is filled with the limit and its unit, giving
            // texts such as the 'Below 1 bara' checked below.
            validator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Inclusive, 1.0, "Below #limit#");
            validator.AddLimit(StaticRangeQValueValidator.LimitType.Maximum, QValueStatusLevel.Warning,
                StaticRangeQValueValidator.ComparisonType.Inclusive, 100.0, "Above #limit#");
            pressure.Validator = validator;
            return pressure;
        }

        [Fact]
        public void AValueBeyondACriticalLimitIsInvalid()
        {
            QValue pressure = Pressure();

            pressure.Parse(0.5, QUnitID.Pressure_Bars_absolute);

            Assert.Equal(QValueStatusLevel.Critical, pressure.Status.Level);
            Assert.Equal("Below 1 bara", pressure.Status.Text);
            // A Critical status makes IsValid false.
            Assert.False(pressure.IsValid);
        }

        [Fact]
        public void ADefinitionsLimitsApplyInItsValidationUnit()
        {
            var properties = new QProperties(typeof(SampleValueNames));
            QValue depth = properties[SampleValueNames.WaterDepth];

            // 9000 ft is 2743.2 m, inside the 3000 m limit.
            depth.Parse(9000.0, QUnitID.Length_Feet);
            Assert.True(depth.IsValid);

            // 10000 ft is 3048 m, past the limit, so Critical.
            depth.Parse(10000.0, QUnitID.Length_Feet);
            Assert.Equal(QValueStatusLevel.Critical, depth.Status.Level);
        }

        [Fact]
        public void AValueBeyondAWarningLimitStaysValid()
        {
            QValue pressure = Pressure();

            // 1500 psia is about 103 bara: the limit is checked in its own unit.
            pressure.Parse(1500.0, QUnitID.Pressure_Pounds_per_square_inch_absolute);

            // A Warning still leaves IsValid true.
            Assert.Equal(QValueStatusLevel.Warning, pressure.Status.Level);
            Assert.True(pressure.IsValid);
        }

        [Fact]
        public void AnInclusiveLimitAcceptsItsOwnValueAndAnExclusiveOneDoesNot()
        {
            QValue pressure = Pressure();
            // At exactly 1 bara the inclusive minimum is met.
            pressure.Parse(1.0, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(QValueStatusLevel.Normal, pressure.Status.Level);

            var exclusive = new StaticRangeQValueValidator(QUnitID.Pressure_Bars_absolute);
            exclusive.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Exclusive, 1.0, "Not above #limit#");
            pressure.Validator = exclusive;
            // Validate re-checks the stored value against the new validator without parsing again.
            pressure.Validate();

            // Under the exclusive minimum, 1 bara itself fails.
            Assert.Equal(QValueStatusLevel.Critical, pressure.Status.Level);
        }

        [Fact]
        public void StatusChangedIsRaisedOnlyWhenTheStatusChanges()
        {
            QValue pressure = Pressure();
            int raised = 0;
            pressure.StatusChanged += (sender, e) => raised++;

            // 0.5 bara turns the status Critical and raises the event; 0.6 leaves it Critical and
            // raises nothing; 50 bara returns it to Normal and raises the event a second time.
            pressure.Parse(0.5, QUnitID.Pressure_Bars_absolute);
            pressure.Parse(0.6, QUnitID.Pressure_Bars_absolute);
            pressure.Parse(50.0, QUnitID.Pressure_Bars_absolute);

            Assert.Equal(2, raised);
        }

        [Fact]
        public void ParseWithinLimitsStoresTheCriticalLimitInstead()
        {
            QValue pressure = Pressure();

            // 0.2 bara lies below the Critical minimum, so the minimum of 1 bara is stored instead
            // and the value stays valid.
            pressure.ParseWithinLimits(0.2, QUnitID.Pressure_Bars_absolute);

            Assert.Equal(1.0, pressure.ToDouble(QUnitID.Pressure_Bars_absolute), 9);
            Assert.True(pressure.IsValid);
        }

        [Fact]
        public void ALockedValueKeepsItsValueUntilForced()
        {
            QValue pressure = Pressure();
            pressure.Parse(10.0, QUnitID.Pressure_Bars_absolute);
            pressure.IsLocked = true;

            // While the value is locked, Parse leaves the stored 10 bara untouched.
            pressure.Parse(20.0, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(10.0, pressure.ToDouble(QUnitID.Pressure_Bars_absolute), 9);

            // ForceParse writes through the lock.
            pressure.ForceParse(20.0, QUnitID.Pressure_Bars_absolute);
            Assert.Equal(20.0, pressure.ToDouble(QUnitID.Pressure_Bars_absolute), 9);
        }
    }
}
