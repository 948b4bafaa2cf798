namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// The lists of the project defaults database that DomainManager.GetFilteredList gives.
	/// </summary>
	public enum ProjectDefTable
	{
		Regions,
		Countries,
		Basins,
		CONTRACT_STRATEGY_OFF,
		CONTRACT_STRATEGY_ON
	}
}
