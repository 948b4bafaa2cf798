using RalnoTo.Common.Persistence.Fluid.FluidBase.Composition;

namespace QFlash
{
	/// <summary>
	/// Peng-Robinson Equation of State
	/// Constructors and properties
	/// </summary>
	public partial class PREos
	{
		/// <summary>
		/// Peng-Robinson Equation of State 
		/// Get BIP at constructor
		/// </summary>
		/// <remarks>
		/// This constructor sets up the std computer model object. This object
		/// can determine the phase split ratio (vapour and liquid phase compositions),
		/// compositional properties such as Compressibility Factor, Fugacity coefficients, 
		/// Ideal Reduced Enthalpy and Entropy, Residual Enthalpy and Entropy at a given 
		/// pressure and temperature.
		/// </remarks>
		public PREos(params Component[] components) : this(PRBip.Make(components), components)
		{
		} // convenience constructor


		/// <summary>
		/// Peng-Robinson Equation of State 
		/// Zero-Binary Approach
		/// </summary>
		/// <remarks>
		/// This overload is useful for testing other Equations of State using
		/// Peng-Robinson's framework. 
		/// </remarks>
		internal PREos(double[] bip, params Component[] components)
		{
			var nC = components.Length;
			var nCC = nC * (nC - 1) / 2; //number of binary combinations = nC!/(2!(nC-2)!)
			// A copy, so later changes to the caller's array do not shift the index alignment with
			// Bip.
			Components = (Component[])components.Clone();
			LogFugacityCoefficient = new double[nC];
			criticalA = new double[nC];
			temperatureA = new double[nC];
			temperatureAT = new double[nC];
			criticalBinaryA = new double[nCC];
			temperatureBinaryA = new double[nCC];
			temperatureBinaryAT = new double[nCC];
			criticalB = new double[nC];
			k = new double[nC];
			// Not copied; the array must have length nC*(nC-1)/2 in the same pair order.
			Bip = bip;
			tmp1 = new double[nC];
			tmp2 = new double[nC];
			updateCriticalParameters();
		} // internal constructor

		/// <summary>
		/// Computer model components
		/// </summary>
		public Component[] Components { get; private set; }

		/// <summary>
		/// Compressibility Factor
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		public double CompressibilityFactor { get; private set; }

		/// <summary>
		/// Fugacity coefficient logarithmic [-]
		/// </summary>
		/// <remarks>
		/// This function is calculated by <see cref="PREos.Evaluate"/>.
		/// </remarks>
		public double[] LogFugacityCoefficient { get; private set; }

		/// <summary>
		/// Vapour Liquid Phase split
		/// </summary>
		public PhaseType Phase { get; private set; }

	} // class
} // namespace
