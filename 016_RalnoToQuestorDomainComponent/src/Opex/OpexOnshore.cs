using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The OPEX of the onshore facilities, costed from the onshore cost database.
	/// </summary>
	public class OpexOnshore : OpexBase
	{
		/// <summary>
		/// The kinds of onshore logistics the GHG emissions report counts.
		/// </summary>
		public enum VehicleType
		{
			Car,
			Pickup4WD,
			Truck
		}

		public enum PersonnelType
		{
			Expatriate,
			Management,
			OtherLabour
		}

		public enum PersonnelTransportMethod
		{
			Road,
			Rail,
			Air
		}

		public enum OnshoreWellType
		{
			OilProduction,
			WaterInjection,
			GasInjection
		}

		public OpexOnshore(Opex owner)
			: base(owner, "Onshore", "Onshore", CostSummaryReportType.Onshore)
		{
		}
	}
}
