using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the onshore LNG liquefaction facilities.
	/// </summary>
	public class OpexLngLiquefactionOnshore : OpexBase
	{
		public OpexLngLiquefactionOnshore(Opex owner)
			: base(owner, "LngLiquefactionOnshore", "Liquefaction", CostSummaryReportType.LngLiquefactionOnshore)
		{
		}
	}
}
