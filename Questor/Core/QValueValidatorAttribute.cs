/*
 * Abstract base for field attributes that each expose one validator.
 */
using System;

namespace RalnoTo.Questor.Core
{
	[AttributeUsage(AttributeTargets.Field)]
	public abstract class QValueValidatorAttribute : Attribute
	{
		public abstract IQValueValidator Validator { get; }
	}
}
