namespace QFlash
{
	/// <summary>
	/// Multistage Output Methods
	/// </summary>
	public partial class PREos
	{
		/// <summary>
		/// Residual Enthalpy
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		/// <returns>
		/// Enthalpy [J/mol]
		/// </returns>
		public double ResidualEnthalpy { get; private set; }

		/// <summary>
		/// Residual Entropy
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		/// <returns>
		/// Entropy [J/molK]
		/// </returns>
		public double ResidualEntropy { get; private set; }

		/// <summary>
		/// Ideal reduced enthalpy
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		/// <returns>
		/// Enthalpy (ideal, reduced) [K]
		/// </returns>
		public double IdealReducedEnthalpy_K { get; private set; }

		/// <summary>
		/// Ideal reduced entropy
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		/// <returns>
		/// Entropy (ideal, reduced)'  [J/molK]
		/// </returns>
		public double IdealReducedEntropy { get; private set; }

		/// <summary>
		/// Enthalpy [J/mol]
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="FlashSpecification.FlashMixture"/>.
		/// </remarks>
		public double Enthalpy_Jpermol { get; set; }

		/// <summary>
		/// Entropy [J/mol/K]
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="FlashSpecification.FlashMixture"/>.
		/// </remarks>
		public double Entropy_JpermolK { get; set; }

		/// <summary>
		/// Supercritical
		/// </summary>
		/// <remarks>
		/// States whether the composition is supercritical (which can be 
		/// useful for determining if only 1 phase exists).
		/// </remarks>
		public bool IsSupercritical { get; private set; }
	}
}
