using System;
using RalnoTo.Common.Persistence.Fluid.FluidBase.Composition;

namespace QFlash
{
	/// <summary>
	/// Binary Interaction Parameters cross Peng-Robinson Equation of State (for Hydrocarbons)
	/// </summary>
	/// <remarks>
	/// Members : Get(Component c1, Component c2), GetOil(Component c), Make(params Component[] components)
	/// </remarks>
	/// <example>
	/// This C# code demonstrates how to obtain BIP value between
	/// <code>
	/// Component comp1, comp2;
	/// double value;
	/// value = PRBip.Get(comp1, comp2);
	/// </code>
	/// </example>
	internal static class PRBip
	{
		private static readonly Component[] componentOrder = new[] { Component.C1, Component.C2, Component.C3, Component.C4, Component.C5,
			Component.C6, Component.C7Plus, Component.CO2, Component.Water, Component.H2S, Component.H2 };

		/// <summary>
		/// Jagged upper triangle in componentOrder: row i holds pairs (i,j) for j&gt;i at index
		/// j-i-1. There are 10 rows, so index 10 (H2) never has a row of its own.
		/// </summary>
		private static readonly double[][] bipData = new[] {
			new [] { -0.0026,       0.0140,       0.0133,       0.0230,       0.0422,       0.0496,       0.12, 0.0000,       0.08, 0.0000 },
			new [] {               0.0011,       0.0096,       0.0078,      -0.0100,       0.0185,       0.12, 0.0000,     0.0833, 0.0000 },
			new [] {                             0.0033,       0.0267,       0.0007,       0.0590,       0.12, 0.0000,     0.0878, 0.0000 },
			new [] {                                          0.0174,      -0.0056,       0.0120,       0.12, 0.0000,       0.06, 0.0000 },
			new [] {                                                        0.0000,       0.0000,       0.12, 0.0000,     0.0630, 0.0000 },
			new [] {                                                        0.0000,       0.12, 0.0000,       0.05, 0.0000 },
			new [] {                                                                      0.0100, 0.0000,     0.0000, 0.0000 },
			new [] {                                                                              0.0000,     0.0974, 0.0000 },
			new [] {                                                                              0.0000,     0.0000 },
			new [] {                                                                                          0.0000 }
		};

		//Bip #5.93, 2010+
		//These value are specified for a treatment with each term named 
		//"synthesize oil" in the phase equilibrium calculation.
		//"synthesize oil" is the mixture of Oil component defined in this software,
		// and other hydrocarbon components. (i.e. oil + C1 + C2 + C3 + ... + H2
		//Different from other hydrocarbon components, this is composed of oil + water
		//so 'BIP' with water is defined here.
		private static readonly double[] bipOil = new double[]
			{
				0.07, 0.05, 0.03, 0.0015,   //|C1,	C2,		C3,		C4(n/iC4)
				0, 0, 0,					//|C5,	C6,		C7+
				0.0145, 0,					//|CO2,	H2O, 
				0, 0						//|H2S,	H2
			};

		private const double idealBip = 0;

		public static double Get(Component c1, Component c2)
		{
			// A component paired with itself has a BIP of 0, which also covers oil with oil.
			if(c1 == c2) { return 0; }
			if(c1.Kind == ComponentKind.Oil) { return GetOil(c2); }
			if(c2.Kind == ComponentKind.Oil) { return GetOil(c1); }

			var i = Array.IndexOf(componentOrder, c1);
			// Components not in the table get a BIP of 0.
			if(i == -1) { return 0; }
			var j = Array.IndexOf(componentOrder, c2);
			if(j == -1) { return 0; }
			// The indices are swapped so the lookup always reads the upper triangle.
			if(j < i) { var k = i; i = j; j = k; }
			return bipData[i][j - i - 1];
		}

		/// <summary>
		/// Get BIP when oil exists at a constructor
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		/// <remarks>
		/// Covers up to 11 different components
		/// </remarks>
		public static double GetOil(Component c)
		{
			var i = Array.IndexOf(componentOrder, c);
			if(i == -1) { return 0; }
			return bipOil[i];
		}

		/// <summary>
		/// Returns BIP values as an array
		/// </summary>
		/// <param name="components"></param>
		/// <returns></returns>
		public static double[] Make(params Component[] components)
		{
			// Pair order matches the k12i and l12 loops in PREos; changing it would misalign
			// parameters.
			var n = components.Length;
			var result = new double[n * (n - 1) / 2];
			var k = 0;
			for(var i = 0; i < n - 1; i++)
			{
				var c1 = components[i];
				for(var j = i + 1; j < n; j++)
				{
					var c2 = components[j];
					result[k] = Get(c1, c2);
					k++;
				}
			}
			return result;
		}

		/// <summary>
		/// Pure Binary Interaction Parameters
		/// </summary>
		/// <param name="nComponents">
		/// Combination of 2 will go through <paramref name="nComponents"/> C 2
		/// </param>
		/// <returns></returns>
		/// <example>
		/// <code>
		/// var binaryInteractionParameters = PRBip.MakeIdealBip(3);
		/// </code>
		/// </example>
		public static double[] MakeIdealBip(int nComponents)
		{
			// For 0 or 1 components the result is an empty array.
			var result = new double[nComponents * (nComponents - 1) / 2];
			var k = 0;
			for(var i = 0; i < nComponents - 1; i++)
			{
				for(var j = i + 1; j < nComponents; j++)
				{
					result[k] = idealBip;
					k++;
				}
			}
			return result;
		}

	} // internal class
} // QFlash
