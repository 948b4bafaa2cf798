namespace RalnoTo.Questor.Presentation.CostSheet.SummaryReport {
	/// <summary>
	/// The cost summary report a cost summary sheet is laid out for.
	/// </summary>
	public enum ReportTemplateType {
		OffshoreSummary,
		OnshoreSummary,
		OverallSummary,
		LngRegasOnshoreSummary,
		LngLiquefactionOnshoreSummary,
		OffshoreDecommissioningSummary,
		OnshoreDecommissioningSummary,
		LngRegasDecommissioningSummary,
		LngLiquefactionDecommissioningSummary,
		OverallDecommissioningSummary
	}
}
