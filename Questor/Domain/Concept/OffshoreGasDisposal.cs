namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// The disposal route of the associated gas of an offshore oil field: the ID of a row of the
	/// project defaults table GasDisposalMethod, also returned by the technical lookup
	/// OffshoreGasDisposalMethod (IDs start at 1; 0 means no route).
	/// </summary>
	public enum OffshoreGasDisposal
	{
		ReinjectedOffshore = 1,
		Vented = 2,
		ExportedAndSoldOrFlared = 3,
		FuelGas = 4,
		InjectIntoWICWell = 5,
		GasToDP = 6,
		NilDisposal = 7,
		ReinjectUsingFixedFacilities = 8
	}
}
