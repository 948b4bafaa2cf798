using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the offshore facilities, costed from the offshore cost database.
	/// </summary>
	public class OpexOffshore : OpexBase
	{
		/// <summary>
		/// The well kinds whose maintenance the GHG emissions report counts rig time for.
		/// </summary>
		public enum OffshoreWellType
		{
			OilProduction,
			GasProduction,
			WaterInjection,
			GasInjection
		}

		public OpexOffshore(Opex owner)
			: base(owner, "Offshore", "Offshore", CostSummaryReportType.Offshore)
		{
		}

		protected override double InsurancePercent(QFieldDevComponent component)
		{
			DBReader db = component.CostDatabase;
			return db == null ? 0.0 : db.GetItem(DataItem.CostInsuranceAsPercentage);
		}

		protected override string Currency(QFieldDevComponent component)
		{
			DBReader db = component.CostDatabase;
			return db == null ? string.Empty : db.GetCurrencySymbol();
		}
	}
}
