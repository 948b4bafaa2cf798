/*
 * Defines four validator attributes that each build one shared static range validator with an
 * inclusive minimum of zero at Critical level, expressed in years, man-years, cubic metres or
 * tonnes. It also defines two flow validators that convert the value to a fixed reference unit and
 * compare it against hard-coded bands. Those flow validators quote any limit back in the value's
 * own unit, rounded to three significant figures, and leave the status untouched when the value is
 * null or inside the bands.
 */
using System;

using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The static constructor runs once per type, before first use, so every instance of this
    /// attribute returns the same validator object.
    /// </summary>
    internal class TopsidesDecommDurationValidatorAttribute : QValueValidatorAttribute
    {
        private static readonly IQValueValidator _validator;
        static TopsidesDecommDurationValidatorAttribute()
        {
            StaticRangeQValueValidator durationValidator = new StaticRangeQValueValidator(
                QUnitID.Time_Years);
            // An inclusive minimum of 0 lets zero pass and flags anything below it as Critical.
            durationValidator.AddLimit(
                StaticRangeQValueValidator.LimitType.Minimum,
                QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Inclusive,
                0,
                "Cannot be negative.");

            _validator = durationValidator;
        }

        public override IQValueValidator Validator
        {
            get { return _validator; }
        }
    }

    /// <summary>
    /// Same pattern as the duration attribute, but the zero limit is checked against a value
    /// expressed in man-years.
    /// </summary>
    internal class TopsidesDecommManTimeValidatorAttribute : QValueValidatorAttribute
    {
        private static readonly IQValueValidator _validator;
        static TopsidesDecommManTimeValidatorAttribute()
        {
            StaticRangeQValueValidator manTimeValidator = new StaticRangeQValueValidator(
                QUnitID.Man_time_Man_years);
            manTimeValidator.AddLimit(
                StaticRangeQValueValidator.LimitType.Minimum,
                QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Inclusive,
                0,
                "Cannot be negative.");

            _validator = manTimeValidator;
        }

        public override IQValueValidator Validator
        {
            get { return _validator; }
        }
    }

    /// <summary>
    /// Same pattern, with the limit expressed in cubic metres of liquid volume.
    /// </summary>
    internal class TopsidesDecommVolumeValidatorAttribute : QValueValidatorAttribute
    {
        private static readonly IQValueValidator _validator;
        static TopsidesDecommVolumeValidatorAttribute()
        {
            StaticRangeQValueValidator volumeValidator = new StaticRangeQValueValidator(
                QUnitID.Liquid_volume_Cubic_metre);
            volumeValidator.AddLimit(
                StaticRangeQValueValidator.LimitType.Minimum,
                QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Inclusive,
                0,
                "Cannot be negative.");

            _validator = volumeValidator;
        }

        public override IQValueValidator Validator
        {
            get { return _validator; }
        }
    }

    /// <summary>
    /// Same pattern, with the limit expressed in tonnes.
    /// </summary>
    internal class TopsidesDecommWeightValidatorAttribute : QValueValidatorAttribute
    {
        private static readonly IQValueValidator _validator;
        static TopsidesDecommWeightValidatorAttribute()
        {
            StaticRangeQValueValidator massValidator = new StaticRangeQValueValidator(
                QUnitID.Mass_Tonnes);
            massValidator.AddLimit(
                StaticRangeQValueValidator.LimitType.Minimum,
                QValueStatusLevel.Critical,
                StaticRangeQValueValidator.ComparisonType.Inclusive,
                0,
                "Cannot be negative.");

            _validator = massValidator;
        }

        public override IQValueValidator Validator
        {
            get { return _validator; }
        }
    }

    internal class LiquidCapacityQValueValidator : IQValueValidator
    {
        public LiquidCapacityQValueValidator()
        {

        }

        /// <summary>
        /// Works in thousand barrels per day. Below the minimum or above 10000 is Critical, above
        /// 500 is a Warning, and anything else sets no status.
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.SignificantFigures, 3);
            if (!e.QValueToValidate.IsNull)
            {
                // Only a value named OilProcCapacity must be strictly positive (at least 0.0001
                // thousand barrels per day); a value with any other name accepts zero.
                double MinLimit = 0;

                if (e.QValueToValidate.Name == "OilProcCapacity")
                {
                    MinLimit = 0.0001;
                }

                double Flow_mbd = e.QValueToValidate.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                // This holds the value's own unit, used to convert the limits back into it for the
                // message text.
                QUnit litersPerDay = e.QValueToValidate.QUnit;

                if (Flow_mbd < MinLimit)
                {
                    double MinFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, litersPerDay.ID, MinLimit);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Flow must be greater than or equal to " + Maths.Round(MinFlow, precision).ToString() + " " + litersPerDay.Abbr;
                }
                else if (Flow_mbd > 10000.0)
                {
                    double MinFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, litersPerDay.ID, 10000.0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Flow must be less than " + Maths.Round(MinFlow, precision).ToString() + " " + litersPerDay.Abbr;
                }
                else if (Flow_mbd > 500.0)
                {
                    // Example: 600000 bbl/d is 600 thousand bbl/d, which exceeds 500 and gives the
                    // text "Flow should be less than 500000 bbl/d".
                    double MaxFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, litersPerDay.ID, 500.0);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Flow should be less than " + Maths.Round(MaxFlow, precision).ToString() + " " + litersPerDay.Abbr;
                }
            }
        }
    }

    internal class GasCapacityQValueValidator : IQValueValidator
    {
        public GasCapacityQValueValidator()
        {

        }

        /// <summary>
        /// Works in million standard cubic feet per day. A negative value or one above 10000 is
        /// Critical, and one above the warning limit is a Warning.
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.SignificantFigures, 3);
            if (!e.QValueToValidate.IsNull)
            {
                // The warning limit is 2000 by default and 1000 for a value named GLCapacity.
                // Example: 1500 MMscfd warns for GLCapacity but passes for any other name.
                var warningLimit = 2000.0;
                if (e.QValueToValidate.Name == "GLCapacity")
                {
                    warningLimit = 1000;
                }
                double Flow_MMscfd = e.QValueToValidate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                QUnit LitersPerDay = e.QValueToValidate.QUnit;

                if (Flow_MMscfd < 0.0)
                {
                    double MinFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, LitersPerDay.ID, 0.0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Flow must be greater than or equal to " + Maths.Round(MinFlow, precision).ToString() + " " + LitersPerDay.Abbr;
                }
                else if (Flow_MMscfd > 10000.0)
                {
                    double MinFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, LitersPerDay.ID, 10000.0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Flow must be less than " + Maths.Round(MinFlow, precision).ToString() + " " + LitersPerDay.Abbr;
                }
                else if (Flow_MMscfd > warningLimit)
                {
                    // The limit is converted with the same name-dependent warningLimit, so the
                    // message matches the threshold that was actually applied.
                    double MaxFlow = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, LitersPerDay.ID, warningLimit);
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Flow should be less than " + Maths.Round(MaxFlow, precision).ToString() + " " + LitersPerDay.Abbr;
                }
            }
        }
    }

}
