using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the onshore LNG regasification facilities.
	/// </summary>
	public class OpexLngRegasOnshore : OpexBase
	{
		public OpexLngRegasOnshore(Opex owner)
			: base(owner, "LngRegasOnshore", "Regasification", CostSummaryReportType.LngRegasOnshore)
		{
		}
	}
}
