namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// The summary section of an investment profile, which adds up the other sections year by year.
	/// </summary>
	public interface IInvestmentProfileSummarySection : IInvestmentProfileSection
	{
		void CalculateYearlyData(IInvestmentProfileSection[] SectionsToSummarise);
	}
}
