using System;

namespace QFlash
{
	/// <summary>
	/// Peng-Robinson Equation of State
	/// Output members and methods
	/// </summary>
	public partial class PREos
	{
		/// <summary>
		/// Resets all residual and ideal properties to zero
		/// </summary>
		public void ClearMixtureProperties()
		{
			CompressibilityFactor = 0.0;
			// Only the fugacity array is cleared in place; its length stays equal to the component
			// count.
			Array.Clear(LogFugacityCoefficient, 0, LogFugacityCoefficient.Length);
			ResidualEnthalpy = 0.0;
			ResidualEntropy = 0.0;
			IdealReducedEnthalpy_K = 0.0;
			IdealReducedEntropy = 0.0;
			Enthalpy_Jpermol = 0.0;
			Entropy_JpermolK = 0.0;
		}

		/// <summary>
		/// Duplicates all residual and ideal properties from an existing phase
		/// </summary>
		/// <param name="phase">
		/// PR-EOS phase to clone from
		/// </param>
		public void CloneMixtureProperties(PREos phase)
		{
			// LogFugacityCoefficient and Phase are not copied, so this phase keeps its own values
			// for them.
			CompressibilityFactor = phase.CompressibilityFactor;
			ResidualEnthalpy = phase.ResidualEnthalpy;
			ResidualEntropy = phase.ResidualEntropy;
			IdealReducedEnthalpy_K = phase.IdealReducedEnthalpy_K;
			IdealReducedEntropy = phase.IdealReducedEntropy;
			Enthalpy_Jpermol = phase.Enthalpy_Jpermol;
			Entropy_JpermolK = phase.Entropy_JpermolK;
		}
	}
}
