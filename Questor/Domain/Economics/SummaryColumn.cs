namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// The logical yearly columns every investment profile section can give the summary section
	/// (GetYearlyData); each section's column mapper places them on its own sheet. Years gives the
	/// project start year.
	/// </summary>
	public enum SummaryColumn
	{
		Years,
		ProjectCosts,
		EaSeismic,
		EaExploration,
		EaAppraisal,
		DrTangible,
		DrIntangible,
		CxFacilities,
		CxPipelines,
		CxOther,
		OxFixed,
		OxVariable,
		OxTariffs,
		OxLeases,
		OxCO2Emissions,
		DeAbandonment,
		EpCO2Emissions,
		PpOil,
		PpCondensate,
		PpGas
	}
}
