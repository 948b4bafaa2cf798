/*
 * Evaluates the Peng-Robinson equation for one phase. It mixes the cached pure and pair attraction
 * terms into reduced A and B, solves the cubic in Z with solveCubic, and keeps the roots above B.
 * It then picks one root, by lower Gibbs energy or by the requested phase, and fills the fugacity
 * coefficients, enthalpy and entropy. Temperature terms come from updateTemperatureParameters,
 * which is rerun only when the temperature changes, and tmp1 is scratch shared with it.
 */
using System;

namespace QFlash
{
	/// <summary>
	/// Peng-Robinson Equation of State
	/// Evaluate() function only
	/// </summary>
	public partial class PREos
	{
		private static readonly double prot = 1e-38; //const values
		public static readonly double GasConstant = 8.31434;

		/// <summary>
		/// Vapour-Liquid equilibrium Ratio
		/// </summary>
		public void Evaluate(double temperature_K, double pressure_Pa, double[] composition, PhaseType requestedPhase = PhaseType.DoesNotExist)
		{
			// the caller can optionally specify that only vapour or only liquid phase is to be returned
			Phase = requestedPhase;
			// Set when the quartic search below replaces the root; all outputs are still filled
			// before the exception at the end.
			var spinodalReached = false;
			var doRoot = false;
			if (requestedPhase == PhaseType.DoesNotExist)
			{
				doRoot = true;
			}
			var temperature = temperature_K;
			var pressure = pressure_Pa;
			var y = composition;
			// composition needs one entry per component, in the order of Components, because tmp1
			// and the packed pair arrays are indexed alongside it.
			var n = composition.Length; //number of elements
			double sum = 0;
			foreach (var e in y)
			{
				sum = sum + e;
			}
			if (isAlmostZeroOrNegative(temperature) || isAlmostZeroOrNegative(pressure) || isAlmostZero(sum))
			{
				throw Exception.PRPHI_3_BAD_INPUT;
			}
			// The constructor leaves -999 here, so the first call always builds the temperature
			// terms; later calls rebuild them only on a change above 1e-6 K.
			if (lastTemperature_K < 0 || Math.Abs(temperature - lastTemperature_K) > 1e-6)
			{
				updateTemperatureParameters(temperature); //only if the temperature is changed
				lastTemperature_K = temperature;
			}
			// Cleared after the temperature update, which uses tmp1 as scratch; from here tmp1[i]
			// sums y[j]·a_ij over j.
			for (var i = 0; i < n; i++)
			{
				tmp1[i] = 0;
			}
			var mixtureTemperature = 0.0;
			// Packed pair index, ordered as in PRBip.Make: for three components, 0 is (0,1), 1 is
			// (0,2) and 2 is (1,2).
			var k12i = 0;
			for (var i = 0; i < n - 1; i++)
			{
				for (var j = i + 1; j < n; j++)
				{
					tmp1[i] = tmp1[i] + y[j] * temperatureBinaryA[k12i];
					tmp1[j] = tmp1[j] + y[i] * temperatureBinaryA[k12i];
					mixtureTemperature = mixtureTemperature + y[i] * y[j] * temperatureBinaryAT[k12i];
					k12i++;
				}
			}
			mixtureTemperature = 2.0 * mixtureTemperature;
			double mixtureA = 0;
			double mixturePressure = 0;
			for (var i = 0; i < n; i++)
			{
				tmp1[i] = tmp1[i] + y[i] * temperatureA[i];
				mixtureTemperature = mixtureTemperature + ((y[i] * y[i])) * temperatureAT[i];
				mixtureA = mixtureA + y[i] * tmp1[i];
				mixturePressure = mixturePressure + y[i] * criticalB[i];
			}
			var mixturePressureStar = pressure / temperature;
			// criticalA and criticalB hold a/R² and b/R, which gives A = aP/(RT)² and B = bP/(RT);
			// B is floored at 1e-38.
			var mixtureAbarMemo = mixtureA * mixturePressureStar / temperature;
			var mixtureB = protectAgainstZeroOrNegative(mixturePressure * mixturePressureStar);
			double root1;
			double root2;
			double root3;
			int nRoots;
			// Peng-Robinson cubic Z³ + (B−1)Z² + (A−2B−3B²)Z + (B³+B²−AB) = 0.
			solveCubic(mixtureB - 1, mixtureAbarMemo - mixtureB * (2.0 + 3.0 * mixtureB), mixtureB * (mixtureB - mixtureAbarMemo + square(mixtureB)), out root1, out root2, out root3, out nRoots);
			var minRoot = double.PositiveInfinity;
			var maxRoot = double.NegativeInfinity;
			// Roots at or below B are dropped because ln(Z−B) is taken later; nRoots ends as the
			// count kept, and NaN roots are never tested because nRoots guards each test.
			if (nRoots >= 3)
			{
				if (root3 <= mixtureB)
				{
					nRoots = nRoots - 1;
				}
				else
				{
					maxRoot = Math.Max(maxRoot, root3);
					minRoot = Math.Min(minRoot, root3);
				}
			}
			if (nRoots >= 2)
			{
				if (root2 <= mixtureB)
				{
					nRoots = nRoots - 1;
				}
				else
				{
					maxRoot = Math.Max(maxRoot, root2);
					minRoot = Math.Min(minRoot, root2);
				}
			}
			if (nRoots >= 1)
			{
				if (root1 <= mixtureB)
				{
					nRoots = nRoots - 1;
				}
				else
				{
					maxRoot = Math.Max(maxRoot, root1);
					minRoot = Math.Min(minRoot, root1);
				}
			}
			if (nRoots < 1)
			{
				throw Exception.PRPHI_2_NO_PHYSICAL_SOLUTION;
			}
			var reducedTemperature = mixtureAbarMemo / mixtureB;
			IsSupercritical = reducedTemperature < 5.877360871777;
			// A/(2√2·B), with q1 = (1+√2)B and q2 = (1−√2)B, the factors of the PR logarithm term.
			var temperatureFn = 0.353553390593275 * reducedTemperature;
			var q1 = 2.41421356237309 * mixtureB;
			var q2 = -0.41421356237309004 * mixtureB;
			if (doRoot)
			{
				if (nRoots == 1)
				{
					CompressibilityFactor = maxRoot;
				}
				else
				{
					// Residual Gibbs energy of the largest root minus that of the smallest:
					// (Zmax−Zmin) − ln((Zmax−B)/(Zmin−B)) − diff; a negative value keeps the
					// largest root.
					var diff = temperatureFn * Math.Log(Math.Abs((maxRoot + q1) * (minRoot + q2) / ((maxRoot + q2) * (minRoot + q1))));
					var arg = Math.Log(Math.Abs((maxRoot - mixtureB) / (minRoot - mixtureB)));
					if (maxRoot - minRoot - arg - diff < 0)
					{ 
						CompressibilityFactor = maxRoot;
					}
					else
					{
						CompressibilityFactor = minRoot;
					}
				}
				// Z/B is the molar volume over b, so a larger ratio means a lower density.
				if (CompressibilityFactor / mixtureB > 3.951) // arbitrary: rho_c = 1/3.951
				{															
					Phase = PhaseType.Vapour;
				}
				else
				{
					Phase = PhaseType.Liquid;
				}
			}
			else
			{
				// Vapour takes the largest kept root; any other request takes the smallest.
				if (requestedPhase == PhaseType.Vapour)
				{
					CompressibilityFactor = maxRoot;
				}
				else
				{
					CompressibilityFactor = minRoot;
				}
				var rho = CompressibilityFactor / mixtureB;
				if (IsSupercritical)
				{
					// arbitrary: rho_c0 = 1/3.83247, rho_c1 = 1/4.06953
					if (requestedPhase == PhaseType.Vapour)
					{
						if (rho > 3.83247)
						{
							Phase = PhaseType.Vapour;
						}
						else
						{
							Phase = PhaseType.Liquid;
						}
					}
					else 
					{
						if (rho < 4.06953)
						{
							Phase = PhaseType.Liquid;
						}
						else
						{
							Phase = PhaseType.Vapour;
						}
					}
				}
				else
				{
					// arbitrary: rho_c = 1/3.951								
					if ((requestedPhase == PhaseType.Vapour && rho < 3.951) || (requestedPhase == PhaseType.Liquid && rho > 3.951))
					{
						// arbitrary:
						var D = -2.0 * reducedTemperature;
						// Reached when the root for the requested phase lies on the wrong side of
						// 3.951. Newton's method then seeks a root of r⁴ + D·r³ + A·r² + b·r + 4
						// in r = rhoTry, where t = A/B, D = −2t, b = −8t and A = 8t−4, and Z
						// becomes B·(r−1).
						var b = 4 * D;
						var A = -b - 4.0;
						var B = 3.0 * D;
						var B2x2 = 2.0 * A;
						double rhoTry;
						// Starting guesses: for t = 6, vapour begins at 6.9 and liquid at 2.2 +
						// 74/36 ≈ 4.26.
						if (requestedPhase == PhaseType.Vapour)
						{
							rhoTry = 2.1 * reducedTemperature - 5.7;
						}
						else
						{
							rhoTry = 2.2 + 74.0 / square(reducedTemperature);
						}
						for (var i = 1; i < 20; i++)
						{
							var residual = rhoTry * (b + rhoTry * (A + rhoTry * (D + rhoTry))) + 4;
							if (Math.Abs(residual) < 1e-5)
							{
								// The floor at 1.00001·B keeps Z above B for the logarithms below.
								CompressibilityFactor = Math.Max(mixtureB * (rhoTry - 1.0), 1.00001 * mixtureB);
								spinodalReached = true;
								break;
							}
							// Derivative of the residual; magnitudes up to 1e-6 are replaced by
							// +1e-6, and each step is clamped to ±0.5 so the iteration cannot jump
							// far.
							var dy = b + rhoTry * (B2x2 + rhoTry * (B + 4.0 * rhoTry));
							double dfInversed;
							if (Math.Abs(dy) > 1e-6)
							{
								dfInversed = -residual / dy;
							}
							else
							{
								dfInversed = -residual / 1e-6;
							}
							if (dfInversed > 0.5)
							{
								dfInversed = 0.5;
							}
							else if (dfInversed < -0.5)
							{
								dfInversed = -0.5;
							}
							rhoTry = rhoTry + dfInversed;
						}
						if (!spinodalReached)
						{
							throw Exception.PRPHI_2_NO_PHYSICAL_SOLUTION;
						}
					}
				}
			}
			if (CompressibilityFactor <= mixtureB)
			{
				throw Exception.PRPHI_2_NO_PHYSICAL_SOLUTION;
			}
			var mixtureAbar = temperatureFn * Math.Log(Math.Abs((CompressibilityFactor + q1) / (CompressibilityFactor + q2)));
			var logBmix = Math.Log(CompressibilityFactor - mixtureB);
			var temppr = CompressibilityFactor - 1.0;
			var mixtureC = 2.0 / mixtureA;
			for (var i = 0; i < n; i++)
			{
				// 2Σy_j·a_ij/a − 1, so the bracket below becomes b_i/b − 2Σy_j·a_ij/a, which is
				// the PR form of ln φ_i.
				var lnPhiDifference = mixtureC * tmp1[i] - 1.0;
				var temp2 = criticalB[i] / mixturePressure;
				LogFugacityCoefficient[i] = temp2 * temppr - logBmix + mixtureAbar * (temp2 - lnPhiDifference - 1.0);
			}
			// Reused as T·(da/dT)/a; ResidualEnthalpy is H^R/(RT) and ResidualEntropy is S^R/R,
			// scaled by R and T below.
			mixtureAbarMemo = temperature * mixtureTemperature / mixtureA;
			ResidualEnthalpy = temppr + (mixtureAbarMemo - 1.0) * mixtureAbar;
			ResidualEntropy = logBmix + mixtureAbarMemo * mixtureAbar;
			IdealReducedEnthalpy_K = 0.0;
			IdealReducedEntropy = 0.0;
			for (var i = 0; i < n; i++)
			{
				var component = Components[i];
				var compositionOfComponent = composition[i];
				IdealReducedEnthalpy_K = IdealReducedEnthalpy_K + compositionOfComponent * component.IdealReducedEnthalpy(temperature_K);
				IdealReducedEntropy = IdealReducedEntropy + compositionOfComponent * component.IdealReducedEntropy(temperature_K, pressure_Pa);
				// Skips −x·ln x for fractions at or below 1e-38, which avoids ln 0.
				if (compositionOfComponent > prot)
				{
					IdealReducedEntropy = IdealReducedEntropy - compositionOfComponent * Math.Log(compositionOfComponent);
				}
			}
			Enthalpy_Jpermol = GasConstant * (IdealReducedEnthalpy_K + temperature_K * ResidualEnthalpy);
			Entropy_JpermolK = GasConstant * (IdealReducedEntropy + ResidualEntropy);
			// Thrown only after every output is set, so a caller catching it can still read them.
			if (spinodalReached == true)
			{
				throw Exception.PRPHI_NEG1_SPINODAL;
			}
		}

		/// <summary>
		/// Finds the real roots of Z³ + cZ² + dZ + e. A near-zero e factors out a near-zero root;
		/// otherwise the shift Z = t − c/3 leads to Cardano's formula for one real root or the
		/// trigonometric form for three. Roots that are not set are NaN.
		/// </summary>
		internal static void solveCubic(double coefficient1, double coefficient2, double coefficient3, out double root1, out double root2, out double root3, out int nRoots)
		{
			const double eps = 2.00e-16;
			var c = coefficient1;
			var d = coefficient2;
			var e = coefficient3;
			double b;
			double q, r, p;
			if (Math.Abs(e) < eps)
			{
				if (Math.Abs(c) < eps)
				{
					if (d <= 0.0)
					{
						q = Math.Sqrt(-d);
						nRoots = 3;
						root1 = q;
						root2 = -q;
						root3 = e / protectAgainstZeroOrNegative(q * q);
						return;
					}
				}
				else
				{
					// Roots of Z² + cZ + d as b(−1 ± √(1−d/b²)); for tiny p an expansion avoids
					// cancellation, e.g. root2 ≈ −d/c. Vieta's formulas give root3 =
					// −e/(root1·root2).
					b = 0.5 * c;
					p = d / square(b);
					r = 1.0 - p;
					if (r > 0.0)
					{
						nRoots = 3;
						if (Math.Abs(p) > eps)
						{
							r = Math.Sqrt(r);
							root1 = b * (-1.0 + r);
							root2 = b * (-1.0 - r);
							root3 = -e / protectAgainstZero(root1 * root2);
							return;
						}
						r = 0.25 * p;
						root1 = c * (-1.0 + r);
						root2 = -c * r;
						root3 = -e / protectAgainstZero(root1 * root2);
						return;
					}
				}
			}
			// With Q = (3d−c²)/9 stored as b and p = −R, q = −(Q³+R²) decides between one real
			// root and three.
			b = (3 * d - square(c)) / 9;
			p = cube(c) / 27.0 - c * d / 6.0 + 0.5 * e;
			double q1, q2;
			if (Math.Abs(p) < 1.0e-35)
			{
				if (b > 0.0)
				{
					nRoots = 1;
					root1 = -c / 3;
					root2 = double.NaN;
					root3 = double.NaN;
					return;
				}
				else
				{
					q1 = Math.Sqrt(-3 * b);
					q2 = -q1;
					nRoots = 3;
					root1 = -c / 3;
					root2 = q1 - c / 3;
					root3 = q2 - c / 3;
					return;
				}
			}
			q = -cube(b) - square(p);
			double cubicRoot1;
			double cubicRoot2;
			if (q < 0.0)
			{
				cubicRoot1 = Math.Sqrt(-q);
				cubicRoot2 = cubicRoot(-p + cubicRoot1);
				cubicRoot1 = cubicRoot(-p - cubicRoot1);
				q = cubicRoot2 + cubicRoot1;
				nRoots = 1;
				root1 = q - c / 3;
				root2 = double.NaN;
				root3 = double.NaN;
				return;
			}
			else
			{
				double omega;
				if (p >= 0.0)
				{
					omega = Math.Sqrt(Math.Abs(b));
				}
				else
				{
					omega = -Math.Sqrt(Math.Abs(b));
				}
				var argument = p / cube(omega);
				if (argument > 1.0)
				{
					argument = 1.0;
				}
				else if (argument < -1.0)
				{
					argument = -1.0;
				}
				var theta = Math.Acos(argument);
				var root4 = -2 * omega * Math.Cos(theta / 3.0);
				var root5 = 2 * omega * Math.Cos((Math.PI + theta) / 3);
				var root6 = 2 * omega * Math.Cos((Math.PI - theta) / 3);
				nRoots = 3;
				root1 = root4 - c / 3.0;
				root2 = root5 - c / 3.0;
				root3 = root6 - c / 3.0;
			}
		}

		private static double square(double d)
		{
			return d * d;
		}

		private static double cube(double d)
		{
			return d * d * d;
		}

		/// <summary>
		/// Math.Pow returns NaN for a negative base with exponent 1/3, so the sign is handled
		/// separately.
		/// </summary>
		private static double cubicRoot(double d)
		{
			if (d < 0)
			{
				return -Math.Pow(-d, 1 / 3.0);
			}
			else
			{
				return Math.Pow(d, 1 / 3.0);
			}
		}

		private static bool isAlmostZero(double d)
		{
			return Math.Abs(d) < prot;
		}

		private static bool isAlmostZeroOrNegative(double d)
		{
			return d < prot;
		}

		private static double protectAgainstZeroOrNegative(double d)
		{
			return d < prot ? prot : d;
		}

		private static double protectAgainstZero(double d)
		{
			return d < prot && d > -prot ? d < 0 ? -prot : prot : d;
		}
	} // class
} // namespace
