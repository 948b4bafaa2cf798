/*
 * Carries one limit for a field's value as plain data: message, threshold, status level, minimum
 * or maximum, and inclusive or exclusive comparison.
 */
using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// AllowMultiple lets one field carry several limits, such as both a minimum and a maximum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class QValueLimitAttribute : Attribute
	{
		public string Message { get; }
		public double Value { get; }
		public QValueStatusLevel StatusLevel { get; }
		public StaticRangeQValueValidator.LimitType LimitType { get; }
		public StaticRangeQValueValidator.ComparisonType ComparisonType { get; }

		public QValueLimitAttribute(string message, double value, QValueStatusLevel statusLevel, StaticRangeQValueValidator.LimitType limitType, StaticRangeQValueValidator.ComparisonType comparisonType)
		{
			Message = message;
			Value = value;
			StatusLevel = statusLevel;
			LimitType = limitType;
			ComparisonType = comparisonType;
		}
	}
}
