/*
 * Runs one flash calculation for a mixture of fixed pseudo components plus an optional oil
 * component. It reports phase fractions, compositions, densities, molar weights and enthalpies
 * through ref and array arguments. Flash checks component IDs and the oil gravity, normalizes the
 * feed, optionally writes the inputs to two files, converts pressures to pascals, and runs either
 * an isothermal (type 2) or an isenthalpic (type 3) flash on a QFlash Solver. It then reads the
 * phase properties back from that solver. Results are reported as integer errorStatus codes,
 * positive for failures and negative for warnings, and ErrorText maps the non-negative codes to
 * the messages in errorList.
 */
using System;
using QFlash;
using Exception = QFlash.Exception;

namespace RalnoTo.Questor.Core
{
	public class Dflash
	{
		/// <summary>
		/// Indexed by component ID, so componentIDs entries are looked up here directly. The null
		/// slot at 10 keeps the oil from being chosen by ID; the oil is built from its gravity
		/// instead.
		/// </summary>
		public static readonly Component[] KnownComponentID = new Component[]
		{
			Component.Water, // 0
			Component.C1,
			Component.C2,
			Component.C3,
			Component.C4,
			Component.C5,
			Component.C6,
			Component.C7Plus,
			Component.H2S,
			Component.CO2,
			null, // oil component
		};

		// protection from division by zero
		private static readonly double prot = 1e-38;

		/// <summary>
		/// Solver arrays follow the componentIDs order, with the oil, if any, appended last, so
		/// gasComposition and liquidComposition must hold at least that many entries. Passing
		/// errorStatus as -1 turns on the input dump files.
		/// </summary>
		public static void Flash(int flashType,	int nComponentsExcludingOil, int[] componentIDs, double[] composition,
		                         double oilMoles, double oilGravity_kgperm3,
		                         double initialTemperature_K, double initialPressure_bar, double finalPressure_bar,
		                         ref double finalTemperature_K,
		                         ref double gasMoleFraction, ref double gasDensity_kgperm3,
		                         ref double gasMolarWeight_kgpermol, ref double gasEnthalpy_Jperkg,
		                         double[] gasComposition,
		                         ref double liquidMoleFraction, ref double liquidDensity_kgperm3,
		                         ref double liquidMolarWeight_kgpermol, ref double liquidEnthalpy_Jperkg,
		                         double[] liquidComposition,
		                         ref int errorStatus)
		{
			// remember initial error status
			bool warningEnabled = errorStatus == -1;

			// start the method by setting the err flag to no error until we encounter an error
			errorStatus = 0;

      // set the number of components
      if (componentIDs[nComponentsExcludingOil - 1] == 0)
      {
        // Only the last listed ID is checked, so a trailing Water entry (ID 0) is dropped from the
        // count.
        nComponentsExcludingOil--;    // reduce count by one for mixtures with no oil (i.e. 9 components A, H20, C1...)
      }

      int New_Components = nComponentsExcludingOil;
      if (oilMoles > 0.0)
         New_Components++;

			// create fluid components
			Component[] components = new Component[New_Components];

			// create an oil component, if needed
			if (oilMoles > 0.0)
			{
				try
				{
					// The oil is created before any pseudo component, so a bad oil gravity returns
					// status 6, 7 or 9 before any component ID is checked.
					components[nComponentsExcludingOil] = new Component(oilGravity_kgperm3);
				}
				catch (Exception error)
				{
					if (error == Exception.FLASH_6_OILGRAVITY_TOOHIGH)
					{
						errorStatus = 6;
						return;
					}
					if (error == Exception.FLASH_7_OILGRAVITY_TOOLOW)
					{
						errorStatus = 7;
						return;
					}
					errorStatus = 9;
					return;
				}
			}

			// create all the pseudo components
			for (int n = 0; n < nComponentsExcludingOil; n++)
			{
				int c = componentIDs[n];
				// IDs outside 0 to 9, including the oil ID 10, stop the flash with status 10.
				if (c < 0 || c >= KnownComponentID.Length || KnownComponentID[c] == null)
				{
					errorStatus = 10;
					return;
				}
				components[n] = KnownComponentID[c];
			}


			// create solver and allocate solution vars
			Solver solver = new Solver(components);
			double[] normalizedFractions = new double[New_Components];

			// normalize components
			double s;
			// Example: oilMoles 0.5 and a composition summing to 1.5 give s = 2, and every
			// fraction is halved.
			if (oilMoles > 0.0)
			{
				s = oilMoles;
				normalizedFractions[nComponentsExcludingOil] = oilMoles;
			}
			else
				s = 0.0;
			for (int n = 0; n < nComponentsExcludingOil; n++)
			{
				double x = composition[n];
				s += x;
				normalizedFractions[n] = x;
			}
			// A total below prot, such as an all-zero feed, returns 11 before any division by s.
			if (s < prot)
			{
				errorStatus = 11;
				return;
			} 

			// -2 is only a warning and the flash continues; a later step may overwrite it with
			// another status.
			if (Math.Abs(s - 1.0) > 0.001)
			{
				errorStatus = -2;
			}

			for (int n = 0; n < New_Components; n++)
			{
				normalizedFractions[n] = normalizedFractions[n]/s;
			}


			double bubblePressure_bar = 0.0;
			double temperature_K = initialTemperature_K;
			double pressureStart_bar = initialPressure_bar;
			double pressureEnd_bar = finalPressure_bar;
			int adjustMixture = 0;

			#region Dump input parameters into files
			if (warningEnabled)
			{
				// Dump file
				using (System.IO.StreamWriter file = new System.IO.StreamWriter(@"DFLASH.DAT"))
				{
					file.WriteLine(" Model flag (1:bubble model, 2:isothermic flash, 3:isenthalpicflash)");
					file.WriteLine(" {0}", flashType);
					file.WriteLine(" Mixture flag  (0:dont adjust mixture, 1:adjust mixture) n/a for model 2");
					file.WriteLine(" {0}", adjustMixture);
					file.WriteLine(" Bubble Pressure (bar) (Used if mixture flag =1)");
					file.WriteLine("{0,10:0.00000}", bubblePressure_bar);
					file.WriteLine(" Start Temperature (K)");
					file.WriteLine("{0,10:0.000}", temperature_K);
					file.WriteLine(" Start Pressure (bar) (Used Model Flag = 2)");
					file.WriteLine("{0,10:0.0000}", pressureStart_bar);
					file.WriteLine(" End Pressure (bar)");
					file.WriteLine("{0,10:0.0000}", pressureEnd_bar);
				}

				// Dump file PBLCOM.DAT
				using (System.IO.StreamWriter file = new System.IO.StreamWriter(@"PBLCOM.DAT"))
				{
					file.WriteLine(" {0}", New_Components);
					for (int i = 0; i < New_Components; i++)
					{
						Component c = components[i];
						file.WriteLine(" {0}", c.Name.PadRight(25));
						file.Write("{0,10:0.00000}", normalizedFractions[i]);	// write out normalized composition fraction.
						c.debugTo(file);
					}
				}
			}
			#endregion

			// scale pressures
			// the pressures need to be in Pascals
			pressureStart_bar *= 1.0e5;
			// After this scaling the _bar variables hold pascals, which is the unit the solver and
			// the density formula use.
			pressureEnd_bar *= 1.0e5;
			bubblePressure_bar *= 1.0e5;

			if (adjustMixture == 1)
			{
				// mixture not available in PSE
				errorStatus = 12;
				return;
			}

			// Only types 2 and 3 pass this check and reach the switch.
			if (flashType != 2 && flashType != 3)
			{
				// invalid model flag
				errorStatus = 8;
				return;
			}

			// run flash
			double qTemperature=0.0;
			switch (flashType)
			{
				case 1:
					// Calc a bubble pressure (not used in PSE)
					errorStatus = 12;
					return;
				case 2:
					// Run TP flash
					try
					{
						solver.TPFlash(temperature_K, pressureEnd_bar, normalizedFractions);
					}
					catch (Exception)
					{
						errorStatus = 2;
						return;
					}
					qTemperature = temperature_K;
					break;
				case 3:
					// Run PH flash (isenthalpic flash)

					Exception error1=null, error2=null;

					// get bubble pressure
					try
					{
						// On success, the bubble pressure at the start temperature replaces the
						// caller's start pressure, and the vapour phase properties are cleared
						// before the enthalpy is formed.
						solver.EvaluateBubblePressure(temperature_K,normalizedFractions);
						pressureStart_bar = solver.Pressure_Pa;
						solver.ClearYPhaseProperties();
					}
					catch (Exception exception1)
					{
						error1 = exception1;
					}
					// When the bubble pressure fails with anything but the iteration-limit
					// warning, a TP flash at the start pressure supplies the phase state.
					// pressureStart_bar is still the caller's value in pascals here, because the
					// assignment after the failing call was skipped.
					if (error1 != null && error1 != Exception.PBUB_NEG1_ITERATION_LIMIT_WARNING)
					{
						// bubble pressure failed: run TP flash at the start pressure
						if (pressureStart_bar < 0.0)
						{
							errorStatus = 3;
							return;
						}
						try
						{
							solver.TPFlash(temperature_K, pressureStart_bar, normalizedFractions);
						}
						catch (Exception exception2)
						{
							error2 = exception2;
							if (exception2 != Exception.TPFLASH_NEG1_ITERATION_LIMIT_WARNING)
							{
								errorStatus = 4;
								return;
							}
						}
					}
					// set initial conditions for PH flash
					double h = solver.PhaseFraction*solver.YPhase.Enthalpy_Jpermol + (1.0 - solver.PhaseFraction)*solver.XPhase.Enthalpy_Jpermol;
					qTemperature = temperature_K;

					// Bubble point, temperature, composition, and phase fractions
					double ti = temperature_K;

					// run PH flash
					Exception error3 = null;
					try
					{
						// HPFlash targets h, the phase-fraction-weighted mix of vapour and liquid
						// molar enthalpies from the previous step. It is seeded with that step's
						// compositions, temperature and phase fraction only when no exception, not
						// even a warning, was raised.
						if (error1 == null && error2 == null)
						{
							solver.HPFlash(pressureEnd_bar, h, normalizedFractions, solver.XComposition, solver.YComposition,
							               ti, solver.PhaseFraction);
						}
						else
						{
							// nonconverged results: retry PH flash with default initial estimate
							solver.HPFlash(pressureEnd_bar, h, normalizedFractions);
						}
					}
					catch (Exception exception3)
					{
						error3 = exception3;
						if (error3 != Exception.HPFLASH_NEG1_ITERATION_LIMIT_WARNING)
						{
							errorStatus = 5;
							return;
						}
					}

					// detect warning
					if (error1 == Exception.PBUB_NEG1_ITERATION_LIMIT_WARNING ||
					    error2 == Exception.TPFLASH_NEG1_ITERATION_LIMIT_WARNING ||
					    error3 == Exception.HPFLASH_NEG1_ITERATION_LIMIT_WARNING)
					{
						// An iteration-limit warning from any of the three steps keeps the results
						// but reports -1.
						errorStatus = -1;
					}
					// The isenthalpic flash finds the final temperature, so it is read back from
					// the solver.
					qTemperature=solver.Temperature_K;
					break;
				case 4:
					// Vapor/liquid.  Not used in PSE
					errorStatus = 12;
					return;
				default:
					errorStatus = 13;
					return;
			}

			// Calc molecular weights of phases
			double MWliq = 0.0;
			double MWgas = 0.0;
			// Molar weights are mole-fraction-weighted sums of component weights in g/mol. For
			// example, x = (0.5, 0.5) with 16 and 30 g/mol gives 23 g/mol, which becomes 0.023
			// kg/mol after scaling.
			for (int i = 0; i < New_Components; i++)
			{
				MWliq += solver.XComposition[i]*solver.XPhase.Components[i].MW_gpermol;
				MWgas += solver.YComposition[i]*solver.YPhase.Components[i].MW_gpermol;
			}

			// convert molecular weights from g/mol to kg/mol
			MWliq *= 1.0e-3;
			MWgas *= 1.0e-3;
			
			// Calc densities of phases (kg/m3)
			double liqCompFact = solver.XPhase.CompressibilityFactor;
			double gasCompFact = solver.YPhase.CompressibilityFactor;

			// Density is P·MW/(R·T·Z). The 1e-15 floor keeps the divisor positive when T or Z is
			// zero. Example: P = 1e5 Pa, MW = 0.016 kg/mol and R·T·Z = 2500 J/mol give 0.64 kg/m3.
			double qliqCompFact = Math.Max(PREos.GasConstant*qTemperature*liqCompFact,1e-15);
			double qgasCompFact = Math.Max(PREos.GasConstant*qTemperature*gasCompFact,1e-15);

			double qliqDensity = pressureEnd_bar*MWliq/ qliqCompFact;
			double qgasDensity = pressureEnd_bar*MWgas/ qgasCompFact;

			// Calc enthalpies of phases
			bool Gasyes;
			double gasEnthalpy;
			// Enthalpy per kg is the molar enthalpy divided by the molar weight in kg/mol. A zero
			// molar weight marks the phase as absent, giving zero enthalpy and, below, an all-zero
			// composition.
			if (MWgas > 0.0)
			{
				Gasyes = true;
				gasEnthalpy = solver.YPhase.Enthalpy_Jpermol/MWgas;
			}
			else
			{
				Gasyes = false;
				gasEnthalpy = 0.0;
			}

			bool Liqyes;
			double liqEnthalpy;
			if (MWliq > 0.0)
			{
				Liqyes = true;
				liqEnthalpy = solver.XPhase.Enthalpy_Jpermol/MWliq;
			}
			else
			{
				Liqyes = false;
				liqEnthalpy = 0.0;
			}

			// fill final output
			
			finalTemperature_K = qTemperature;

			// phase fraction from Dflash
			double _phaseFractionVap = solver.PhaseFraction;

			// The gas and liquid mole fractions written here always sum to one.
			if (flashType > 1)
			{
				// XFraction: mole fraction
				gasMoleFraction = _phaseFractionVap;
				liquidMoleFraction = 1.0 - _phaseFractionVap;
			}
			else
			{
				gasMoleFraction = 1.0;
				liquidMoleFraction = 1.0;
			}

			if (Liqyes)
			{
				for (int i = 0; i < New_Components; i++)
				{
					liquidComposition[i] = solver.XComposition[i];
				}
			}
			else
			{
				for (int i = 0; i < New_Components; i++)
				{
					liquidComposition[i] = 0.0;
				}
			}
			liquidDensity_kgperm3 = qliqDensity;
			liquidMolarWeight_kgpermol = MWliq;
			liquidEnthalpy_Jperkg = liqEnthalpy;

			if (Gasyes)
			{
				for (int i = 0; i < New_Components; i++)
				{
					gasComposition[i] = solver.YComposition[i];
				}
			}
			else
			{
				for (int i = 0; i < New_Components; i++)
				{
					gasComposition[i] = 0.0;
				}
			}
			gasDensity_kgperm3 = qgasDensity;
			gasMolarWeight_kgpermol = MWgas;
			gasEnthalpy_Jperkg = gasEnthalpy;

		}

		/// <summary>
		/// Codes 0 to 13 index errorList. Any other code, including the warnings -1 and -2, gets
		/// the unknown-error text without the number appended.
		/// </summary>
		public static void ErrorText(int errorStatus, out string errorDescription)
		{
			if (errorStatus >= 0 && errorStatus < errorList.Length)
				errorDescription = errorList[errorStatus];
			else
				errorDescription = @"Unknown error number: ";

		}

		/// <summary>
		/// The position in this array is the errorStatus code, so entries must stay in code order.
		/// </summary>
		private static readonly string[] errorList = new string[] {
			"No error", 
			"Initial conditions are above critical values",
			"Failure in isothermal flash calculation",
			"PStart <= zero (Pstart not set)",
			"Failure in TP Flash calc",
			"Failure in isenthalpic flash calculation", 
			"Oil specific gravity value > 966", 
			"Oil specific gravity value < 200",
			"Flash calculation option is not 2 or 3", 
			"Failure creating oil component",
			"Unknown component", 
			"Bad input (negative feed mole number)", 
			"Flash option not implemented",
			"Unknown flash option"
		};
	}
}
