namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The yearly operating costs an opex calculation (offshore, onshore, LNG regasification) gives
	/// the investment profile: one value per year of the field life.
	/// </summary>
	public interface IOpexSummary
	{
		/// <summary>
		/// Years of production the opex covers.
		/// </summary>
		int FieldLife { get; }

		double[] OpexFixed();

		double[] OpexVariable();

		double[] OpexTariff();

		double[] OpexLeases();

		/// <summary>
		/// CO2 emissions tax per year.
		/// </summary>
		double[] OpexCO2Emissions();

		/// <summary>
		/// CO2 emitted per year (mass).
		/// </summary>
		double[] OpexCO2EmissionsWeight();

		double[] OwnFuelGasQuantity_Mscfyr();
	}
}
