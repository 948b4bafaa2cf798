namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// The export route of the gas of an offshore gas field: the ID of a row of the project defaults
	/// table GasExportMethod (IDs start at 1; 0 means no route).
	/// </summary>
	public enum OffshoreGasExportMethod
	{
		GasToDynamicPlatform = 1,
		GasToFocusWIWell = 2,
		FlareVented = 3,
		GasProducers = 4
	}
}
