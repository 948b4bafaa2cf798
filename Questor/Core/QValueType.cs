using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// The native type of a QValue. A flags enum: Array is only a modifier that is combined with an
	/// element type, and each QValue.Is* property tests its own bit.
	/// </summary>
	[Flags]
	public enum QValueType
	{
		/// <summary>
		/// A real number in engineering units. Real, Integer, Text and Boolean keep the numbers the
		/// project files use to create values by number.
		/// </summary>
		Real = 1,
		Integer = 2,
		Text = 4,
		Boolean = 8,
		/// <summary>
		/// One option of a QValueEnumOptionList.
		/// </summary>
		Enum = 16,
		/// <summary>
		/// A counting number, compared as an integer.
		/// </summary>
		Cardinal = 32,
		/// <summary>
		/// Modifier: an array of the element type it is combined with.
		/// </summary>
		Array = 256
	}
}
