namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Where the unit set of a QUnitDatabase was loaded from.
	/// </summary>
	public enum UnitSetType
	{
		/// <summary>
		/// One of the BuiltInUnitSet sets.
		/// </summary>
		BuiltIn = 0,
		/// <summary>
		/// A user defined unit set file.
		/// </summary>
		User = 1
	}
}
