/*
 * Holds per-component and packed pairwise coefficients that the constructor sizes, the temperature
 * update refreshes and Evaluate reads, plus the phase labels Evaluate reports.
 */
namespace QFlash
{
	/// <summary>
	/// Peng-Robinson Equation of State
	/// </summary>
	public partial class PREos
	{
		private double[] criticalA;
		private double[] temperatureA;
		private double[] temperatureAT;
		private double[] criticalBinaryA;
		private double[] temperatureBinaryA;
		private double[] temperatureBinaryAT;
		private double[] criticalB;
		private double[] k;
		internal double[] Bip;
		/// <summary>
		/// Set to -999 at construction; Evaluate compares it to skip work when the temperature is
		/// unchanged.
		/// </summary>
		private double lastTemperature_K;
		private double[] tmp1;
		private double[] tmp2;

		/// <summary>
		/// Phase classification
		/// </summary>
		public enum PhaseType : int
		{
			DoesNotExist = 0,
			Vapour = 1,
			Liquid = 2,
			GasHydrate = 3,
			SingleCondensed = 4,
			MultipleCondensed = 5,
			SolidSolution = 6,
			AspenVapour = 7,
			AspenLiquid = 8,
		}
	}
}
