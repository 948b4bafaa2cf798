namespace RalnoTo.Questor.Domain.Concept
{
	/// <summary>
	/// The disposal route of the condensate of an offshore gas field: the ID of a row of the project
	/// defaults table CondensateDisposalMethod (IDs start at 1; 0 means no route).
	/// </summary>
	public enum OffshoreCondensateDisposal
	{
		ShuttleTankerSmall = 1,
		CylindricalHull = 2,
		TransferViaPipeToTiebackPoint = 3,
		ShuttleTankerLarge = 4,
		Dynamic = 5,
		StoreInTanks = 6,
		InjectIntoWICWell = 7,
		CrudeOilMix = 8,
		InjectIntoProducerWell = 9,
		NoExport = 10
	}
}
