/*
 * Supplies a dimensionless range validator whose minimum and maximum are both critical and
 * inclusive, 0 to 100 unless given. For example, (5, 50) sets limits 5 and 50, and those values
 * themselves meet the inclusive comparison.
 */
namespace RalnoTo.Questor.Core
{
	public class QValuePercentageValidatorAttribute : QValueValidatorAttribute
	{
		public override IQValueValidator Validator { get; }

		public QValuePercentageValidatorAttribute() : this(0.0, 100.0) { }

		public QValuePercentageValidatorAttribute(
			double minimum_pct,
			double maximum_pct)
		{
			var validator = new StaticRangeQValueValidator(QUnitID.Dimensionless_Dimensionless);
			validator.AddLimit(
				StaticRangeQValueValidator.LimitType.Minimum,
				QValueStatusLevel.Critical,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				minimum_pct,
				"Must be #limit# % or above.");
			validator.AddLimit(
				StaticRangeQValueValidator.LimitType.Maximum,
				QValueStatusLevel.Critical,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				maximum_pct,
				"Must be #limit# % or below.");
			Validator = validator;
		}
	}
}
