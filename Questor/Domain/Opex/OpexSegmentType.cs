namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The parts of an OPEX calculation: one sheet per facility type and the combined summary.
	/// The last five name report groups that have no sheet of their own; GetSegment gives null
	/// for them.
	/// </summary>
	public enum OpexSegmentType
	{
		Offshore,
		Onshore,
		LngRegas,
		LngLiquefaction,
		Summary,
		Combined = Summary,
		Facilities,
		OilAndEnergyExport,
		RouteToMarket,
		Drilling,
		Fixed
	}

	/// <summary>
	/// The printable parts of an OPEX sheet: the yearly summary table and the detail rows.
	/// </summary>
	public enum OpexReportSectionType
	{
		Summary,
		Details
	}
}
