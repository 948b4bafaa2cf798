namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// The level of a QValue's validation status, ordered by increasing severity. Only Critical makes
	/// a QValue invalid.
	/// </summary>
	public enum QValueStatusLevel
	{
		/// <summary>
		/// The value passed validation. Zero, so a default QValueStatus is Normal.
		/// </summary>
		Normal = 0,
		Information = 1,
		Warning = 2,
		Critical = 3
	}
}
