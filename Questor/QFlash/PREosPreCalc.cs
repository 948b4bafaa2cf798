/*
 * Derives the Peng-Robinson parameters that Evaluate consumes. updateCriticalParameters runs once
 * from the constructor and stores, for each component, a_c/R², b/R and κ from Tc, Pc and the
 * acentric factor, plus the pair terms with the BIPs. updateTemperatureParameters rebuilds a_i(T),
 * da_i/dT and their pair forms. Both methods use tmp1 and tmp2 as scratch.
 */
using System;
using RalnoTo.Common.Persistence.Fluid.FluidBase.Composition;

namespace QFlash
{
	/// <summary>
	///   Peng-Robinson Equation of State
	///   Binary Pre-Calculation 
	/// </summary>
	public partial class PREos
	{
		/// <summary>
		/// Constructor subroutine
		/// </summary>
		private void updateCriticalParameters()
		{
			var nC = Components.Length;
			var i = 0;
			foreach (var x in Components)
			{
				var criticalTemperature_K = x.TC_K; //Tc
				var criticalPressure_Pa = x.PC_Pa; //Pc
				var omega = x.Omega; //accentric factor
				// tmp1 holds √(a_c/R²) so that the pair terms below can use the geometric mean.
				tmp1[i] = criticalTemperature_K * Math.Sqrt(0.4572355 / criticalPressure_Pa);
				criticalA[i] = tmp1[i] * tmp1[i];
				criticalB[i] = 0.07779607 * criticalTemperature_K / criticalPressure_Pa;
				if (omega <= 0.49)
				{
					k[i] = 0.374640 + omega * (1.54226 - omega * 0.26992);
				}
				else
				{
					k[i] = 0.379642 + omega * (1.48503 + omega * (-0.164423 + omega * 0.016666));
				}
				i++;
			}
			var l12 = 0;
			i = 0;
			for (; i < (nC - 1); i++)
			{
				for (var j = i + 1; j < nC; j++)
				{
					// (1−k_ij)·√(a_ci·a_cj), packed in the same pair order as Bip.
					criticalBinaryA[l12] = (1.0 - Bip[l12]) * tmp1[i] * tmp1[j];
					l12++;
				}
			}
			lastTemperature_K = -999.0;
		} // first constructor subroutine

		/// <summary>
		/// Update temperature parameters subroutine
		/// </summary>
		/// <param name="temperature_K">
		/// Temperature (K)
		/// </param>
		/// <remarks>
		/// Calculates temperature-specific parameters without 
		/// mixing rules.  
		/// </remarks>
		private void updateTemperatureParameters(double temperature_K)
		{
			var nC = Components.Length;
			int i = 0;
			foreach (var component in Components)
			{
				var tCritical = component.TC_K;
				var equationVariable1 = Math.Sqrt(temperature_K * tCritical);
				var equationVariable2 = 1.0 - Math.Sqrt(temperature_K / tCritical);
				// tmp1 becomes √α = 1 + κ(1−√(T/Tc)) and tmp2 its T derivative −κ/(2√(T·Tc));
				// water switches to fixed coefficients when 1−√(T/Tc) > 0.15, e.g. T/Tc = 0.64
				// gives 0.2.
				if (equationVariable2 <= 0.15 || component != Component.Water) //Default: usePengRobinson76
				{
					tmp1[i] = 1.0 + k[i] * equationVariable2;
					tmp2[i] = -0.5 * k[i] / equationVariable1;
				}
				else
				{
					tmp1[i] = 1.0085677 + 0.82154 * equationVariable2;
					tmp2[i] = -0.41077 / equationVariable1;
				}
				temperatureA[i] = criticalA[i] * (square(tmp1[i]));
				// da_i/dT = 2·a_c·√α·d√α/dT by the chain rule; the pair terms below apply the
				// product rule.
				temperatureAT[i] = 2.0 * criticalA[i] * tmp1[i] * tmp2[i];
				i++;
			}
			int l12 = 0;
			i = 0;
			for (; i < (nC - 1); i++)
			{
				for (var j = i + 1; j < nC; j++)
				{
					temperatureBinaryA[l12] = criticalBinaryA[l12] * tmp1[i] * tmp1[j];
					temperatureBinaryAT[l12] = criticalBinaryA[l12] * (tmp1[i] * tmp2[j] + tmp2[i] * tmp1[j]);
					l12++;
				}
			}
		}  // update temperature parameter
	} // class
} // namespace
