namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// How an investment profile sheet is styled: on screen in colour or black and white, for a
	/// report or print preview, or as the summary only (Excel export).
	/// </summary>
	public enum InvestmentProfileSheetStyle
	{
		Colour,
		Monochrome,
		Report_Color,
		Report_Mono,
		PrintPreview,
		SummaryOnly
	}
}
