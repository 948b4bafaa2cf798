/*
 * Builds a range validator in the given unit with a critical inclusive lower limit. The second
 * constructor also adds an inclusive upper limit, and each limit carries its own message.
 */
namespace RalnoTo.Questor.Core
{
	public class QValueStaticRangeValidatorAttribute : QValueValidatorAttribute
	{
		public override IQValueValidator Validator { get; }

		public QValueStaticRangeValidatorAttribute(
			QUnitID unit,
			double lowerCritical,
			string lowerMessage)
		{
			var validator = new StaticRangeQValueValidator(unit);
			validator.AddLimit(
				StaticRangeQValueValidator.LimitType.Minimum,
				QValueStatusLevel.Critical,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				lowerCritical,
				lowerMessage);
			Validator = validator;
		}

		/// <summary>
		/// The upper limit is at warning level only, unlike the critical lower limit.
		/// </summary>
		public QValueStaticRangeValidatorAttribute(
			QUnitID unit,
			double lowerCritical,
			string lowerMessage,
			double upperWarning,
			string upperMessage)
		{
			var validator = new StaticRangeQValueValidator(unit);
			validator.AddLimit(
				StaticRangeQValueValidator.LimitType.Minimum,
				QValueStatusLevel.Critical,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				lowerCritical,
				lowerMessage);
			validator.AddLimit(
				StaticRangeQValueValidator.LimitType.Maximum,
				QValueStatusLevel.Warning,
				StaticRangeQValueValidator.ComparisonType.Inclusive,
				upperWarning,
				upperMessage);
			Validator = validator;
		}
	}
}
