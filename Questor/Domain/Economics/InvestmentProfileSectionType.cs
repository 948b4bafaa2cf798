namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// The sections (worksheets) of an investment profile. Summary combines the other sections
	/// and takes every component.
	/// </summary>
	public enum InvestmentProfileSectionType
	{
		Offshore,
		Onshore,
		LngRegas,
		Liquefaction,
		Summary
	}
}
