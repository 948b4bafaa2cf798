using System;
using System.IO;
using RalnoTo.Common.Persistence.Fluid.FluidBase.Composition;

namespace QFlash {
/// <summary>
/// A component is a chemical group, containing all the properties required to perform flash 
/// calculations and calculate fluid properties.
/// </summary>
public class Component {

    /// <summary>
    /// This value is introduced to check and close divisions, reductions 
    /// and logarithms to prevent divisions by zero and attempts to take 
    /// logarithms of zero
    /// </summary>
    private static readonly double prot=1.0E-38;

	/// <summary>
	/// Methane:
	/// Molecular weight: 16.043 g/mol
	/// Critical temperature: 190.58 K
	/// Critical pressure 4.604 MPa;
	/// Acentric factor 0.012; not recommended to use this for heavy oils
	/// Nunber of atoms: 5
	/// Ideal gas heat capacity: nonlinear, values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C1=new Component("Methane", ComponentKind.Pure,16.043, 190.58, 4.604E+06, 0.012, 5, false, 
		new double[5]{240.00, 2.156, -9.436, 30.834, -25.83});

	/// <summary>
	/// Ethane:
	/// Molecular weight: 30.07 g/mol
	/// Critical temperature: 305.42 K
	/// Critical pressure 4.88 MPa
	/// Acentric factor 0.099; not recommended to use this for heavy oils
	/// Nunber of atoms: 8
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C2=new Component("Ethane", ComponentKind.Pure,30.07, 305.42, 4.88E+06, 0.099, 8, false,
		new double[5]{190.00, 2.415, -9.786, 25.675, -19.026});

	/// <summary>
	/// Propane:
	/// Molecular weight: 44.097 g/mol
	/// Critical temperature: 369.82 K
	/// Critical pressure 4.25 MPa;
	/// Acentric factor 0.153; not recommended to use this for heavy oils
	/// Nunber of atoms: 11
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C3=new Component("Propane", ComponentKind.Pure,44.097, 369.82, 4.25E+06, 0.153, 11, false,
		new double[5]{160.00, 3.351, -15.294, 33.826, -22.055});

	/// <summary>
	/// Butane:
	/// Molecular weight: 58.18 g/mol
	/// Critical temperature: 425.18 K
	/// Critical pressure 3.797 MPa;
	/// Acentric factor 0.199; not recommended to use this for heavy oils
	/// Nunber of atoms: 14
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C4=new Component("Butane", ComponentKind.Pure,58.18, 425.18, 3.797E+06, 0.199, 14, false,
		new double[5]{130.00, 5.756, -29.220, 56.412, -32.440});

	/// <summary>
	/// Pentane:
	/// Molecular weight: 72.151 g/mol
	/// Critical temperature: 469.65 K
	/// Critical pressure 3.369 MPa;
	/// Acentric factor 0.251; not recommended to use this for heavy oils
	/// Number of atoms: 17
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C5=new Component("Pentane", ComponentKind.Pure,72.151, 469.65, 3.369E+06, 0.251, 17, false,
		new double[5]{200.00, -2.318, 8.509, -2.461, -4.769});

	/// <summary>
	/// Hexane:
	/// Molecular weight: 86.18 g/mol
	/// Critical temperature: 507.85 K
	/// Critical pressure 3.03 MPa;
	/// Acentric factor 0.299; not recommended to use this for heavy oils
	/// Nunber of atoms: 20
	/// Ideal gas heat capacity: nonlinear; values fitted to heat capacity relationship used in GASPHI.
	/// </summary>
	public static readonly Component C6=new Component("Hexane", ComponentKind.Pure,86.18, 507.85, 3.03E+06, 0.299, 20, false,
		new double[5]{150.00, -1.352, 1.237, 12.541, -12.498});

	/// <summary>
	/// C7+: base component for fitting to heavier components
	/// Molecular weight: 115 g/mol
	/// Critical temperature: 567.15 K
	/// Critical pressure 2.649 MPa;
	/// Acentric factor 0.3525;
	/// Nunber of atoms: 26
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component C7Plus=new Component("C7+", ComponentKind.C7Plus, 115.0, 567.15, 2.649E+06, 0.3525, 26, false,
		new double[5]{140.00, -1.100, -1.750, 18.670, -15.810});

	/// <summary>
	/// Hydrogen sulphide:
	/// Molecular weight: 34.08 g/mol
	/// Critical temperature: 373.15 K
	/// Critical pressure 8.94 MPa
	/// Acentric factor 0.109
	/// Nunber of atoms: 3
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component H2S=new Component("H2S", ComponentKind.Pure,34.08, 373.15, 8.94E+06, 0.109, 3, false, 
		new double[5]{300.00, 3.718, -17.193, 42.778, -33.232});

	/// <summary>
	/// Carbon dioxide:
	/// Molecular weight: 44.01 g/mol
	/// Critical temperature: 304.13 K
	/// Critical pressure 7.375 MPa
	/// Acentric factor 0.239
	/// Nunber of atoms: 3
	/// Ideal gas heat capacity: linear;values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component CO2=new Component("CO2", ComponentKind.Pure,44.01, 304.13, 7.375E+06, 0.239, 3, true,
		new double[5]{140.00, -0.128, 6.601, -3.814, -3.443});

	/// <summary>
	/// Water:
	/// Molecular weight: 18.01528 g/mol
	/// Critical temperature: 647.3 K
	/// Critical pressure 22.12 MPa
	/// Acentric factor 0.344
	/// Nunber of atoms: 3
	/// Ideal gas heat capacity: nonlinear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component Water=new Component("Water", ComponentKind.Pure,18.01528, 647.3, 2.212E+07, 0.344, 3, false, 
		new double[5]{370.00, 0.930, 0.050, 7.639, -8.868});

	/// <summary>
	/// Hydrogen:
	/// Molecular weight: 2.01588 g/mol
	/// Critical temperature: 33.2 K
	/// Critical pressure 1.3 MPa
	/// Acentric factor -0.218, which is wrong but not used much.
	/// Nunber of atoms: 2
	/// Ideal gas heat capacity: linear; values equivalent to PRO/II defaults.
	/// </summary>
	public static readonly Component H2=new Component("Normal Hydrogen", ComponentKind.Pure,2.01588, 33.2, 1.3E+06, -0.218, 2, true, 
		new double[5]{120.00, 36.938, -73.682, 5.163, 46.04});

    /// <summary>
    /// Unknown: used as a dummy for qflash, so that boststraping always occurs. 
    /// </summary>
	public static readonly Component Unknown=new Component("Unknown", ComponentKind.C7Plus,
        115.0, 567.15, 2.649E+06, 0.3525, 26, false,
        new double[5] { 140.00, -1.100, -1.750, 18.670, -15.810 });

	public string Name;
	public ComponentKind Kind;
	public double MW_gpermol;
	public double TC_K;
	public double PC_Pa;
	public double Omega;
	private int nAtom;
	private bool isLinear;
	private double[] cpFactor;
	private double[] cpLimit;
	private double aH, aS;

    /// <summary>
    /// Crate a component property record 
    /// </summary>
    /// <param name="name">Chemical name for this component</param>
    /// <param name="kind">The kind of this component: pure compound, oil or C7+</param>
    /// <param name="mw_gpermol">Molar weight in gram per mol</param>
    /// <param name="tc_K">The critical temperature in Kelvin</param>
    /// <param name="pc_Pa">The critcal pressure in Pa</param>
    /// <param name="omega">The acentric factor for Peng-Robinson EOS</param>
    /// <param name="natom">Number of atoms, use negative for linear molecules</param>
    /// <param name="islinear">indicates whether this molecule is linear</param>
    /// <param name="cpfactor">ideal gas heat capacity parameters defined for use in calculation of
    ///  dimensionless enthalpy and entropy</param>
	public Component(string name, ComponentKind kind, double mw_gpermol, double tc_K, double pc_Pa, double omega, 
		int natom, bool islinear, double[] cpfactor) {
		this.Name=name;
		this.Kind=kind;
		this.MW_gpermol=mw_gpermol;
		this.TC_K=tc_K;
		this.PC_Pa=pc_Pa;
		this.Omega=omega;
		this.nAtom=natom;
		isLinear=islinear;
		cpFactor=cpfactor;
		updateHarmens();
	}

    /// <summary>
    /// Create a simulated oil component, with parameters estimated from oli gravity.
    /// Estimation is made with correlations published by Elsharkawy, Hamed and Al-Enezi, (1996), 
    /// Predicting the Properties of Black Oils in Kuwait, SPE-35316-PA
    /// </summary>
    /// <param name="oilGravity_kgperm3">Stock tank oil gavity in kg/m&lt;sup&gt;3&lt;/sup&gt;</param>
    public Component(double oilGravity_kgperm3) {
		// Gravities above 966 kg/m3 make API at most about 15; the limits keep the correlations in
		// the range they are applied to, and the low limit keeps API well below infinity.
		if (oilGravity_kgperm3>966) throw Exception.FLASH_6_OILGRAVITY_TOOHIGH;
		if (oilGravity_kgperm3<200) throw Exception.FLASH_7_OILGRAVITY_TOOLOW;
		// Calculate properties using correlations, see notes above.
		double API=(141500/oilGravity_kgperm3)-131.5;
		double relativeDensity=141.5/(API+131.5);
		// For 850 kg/m3, API is about 35.0 and the molecular weight about 5954/26.2, roughly 227
		// g/mol; API at or below 8.8 would give an infinite or negative weight, but the gravity
		// limits keep API above 15.
		double mw_gpermol=5954/(API-8.8);
		// Critical temperature grows with the logarithm of molecular weight and is scaled by
		// relative density, so denser oils of the same weight get a higher TC.
		double tc_K=(-303.8835+210.57961*Math.Log(mw_gpermol))*(0.7*relativeDensity+0.3);
		// The bracket gives the critical pressure in bar and the final factor of 100000 converts
		// it to Pa.
		double pc_Pa=1/(0.0023173934+0.00019187466*mw_gpermol)*((1+0.0025*mw_gpermol)*relativeDensity-(0.0025*mw_gpermol+0.015))*100000;
		double w_acentric=0.6429*Math.Log(mw_gpermol)-2.77;
		// Convert.ToInt32 rounds to the nearest integer, so the atom count is whole even though it
		// is stored in a double.
		double s_atomparam=Convert.ToInt32(0.2145*mw_gpermol+1.73);
		// cp factors based on rule of thumb for oil: 190 J/kg K as liquid, 1975 J/kg K as vapour.
		double c2cp=0.491+68.44*Math.Pow(mw_gpermol, -1.157);
		// Initialise the component
        this.Name = "Oil";
        this.Kind = ComponentKind.Oil;
        this.MW_gpermol = mw_gpermol;
		this.TC_K=tc_K;
		this.PC_Pa=pc_Pa;
		this.Omega=w_acentric;
		// A negative atom parameter is stored as a positive count with the linear flag set, the
		// same sign rule that debugTo writes back out.
		if (s_atomparam<0) {isLinear=true; nAtom=-Convert.ToInt32(s_atomparam);} 
		else {isLinear=false; nAtom=Convert.ToInt32(s_atomparam);}
		// Only the first two heat capacity factors are used for oil, so the enthalpy and entropy
		// polynomials reduce to their lowest terms.
		cpFactor=new double[5]{190, c2cp, 0, 0, 0};
		// Must run after nAtom, isLinear and cpFactor are set, because the limits and integration
		// constants are derived from them.
		updateHarmens();
	}

	/// <summary>
	/// Update the cpLimits and AH AS constants so that these are consitent with the current filling of the tc, pc, omega fields.
	/// </summary>
	private void updateHarmens() {
		// cpLimit[0] is the low-temperature heat capacity over R and cpLimit[1] the
		// high-temperature limit; a single atom has the constant value 5/2.
		if (nAtom==1) {
			cpLimit=new double[2]{5.0/2.0, 5.0/2.0};
		} else if (isLinear) {
			// For a linear molecule of n atoms the high limit is 3n-1.5, so for CO2 with 3 atoms
			// the limits are 3.5 and 7.5.
			cpLimit=new double[2]{2.0+1.5, 3*nAtom-1.5};
		} else {
			// For a nonlinear molecule the high limit is 3n-2, so for methane with 5 atoms the
			// limits are 4 and 13.
			cpLimit=new double[2]{4.0+0.0, 3*nAtom-2};
		}
		// Compute H_ig=AH+R*Cp. and S_ig=AS+R*Cp
		double param2=298.15/protectDivision(298.15+cpFactor[0]);
		double d2=cpFactor[0]*(cpLimit[1]-cpLimit[0]);
		double param3=cpLimit[1]*298.15+d2*(param2+2*Math.Log(1-param2));
		double param4=param2;
		double param6=param2+Math.Log(1-param2);
		// This builds the same series that IdealReducedEnthalpy sums, using powers of param2 up to
		// the fifth and all four higher factors.
		for (int k2 = 1; k2 < 5; k2++) {
			param4*=param2;
			param6+=param4/(k2+1);
			param3+=d2*cpFactor[k2]*param6;
		}
		aH=-param3;
		// aS is the entropy expression at 298.15 K with its sign reversed, so the reduced entropy
		// is zero at 298.15 K and 101325 Pa.
		aS=-cpLimit[1]*Math.Log(298.15)+(cpLimit[1]-cpLimit[0])*
			(Math.Log(param2)+
				(1+
					(cpFactor[1]/2+(cpFactor[2]/3+(cpFactor[3]/4+cpFactor[4]/5*param2)*param2)*param2)*param2
				)*param2
			);
	}
																	   
    /// <summary>
    /// Protect divisions from division by zero.
    /// </summary>
    /// <param name="d">The divisor being checked.</param>
    /// <returns>A modified divisor that still has the same sign.</returns>
	private static double protectDivision(double d) {
		// Zero is treated as positive and moved to +prot, so the divisor never becomes zero and
		// its sign is never changed.
		return d<0? d-prot : d+prot;
	}

    /// <summary>
    /// Protect logarithms from taking te logarithm of zero.
    /// </summary>
    /// <param name="d">The missing square.</param>
    /// <returns>A modified agument that is not equal to zero</returns>
	private static double protectLogarithm(double d) {
		// Any argument below prot, including zero and negative values, is raised to prot, so
		// Math.Log returns a large negative number instead of NaN or negative infinity.
		return d>=prot? d : prot;
	}

	/// <summary>
	/// Ideal gas liquid enthalpy divided by RT.
	/// </summary>
	/// <param name="temperature_K">the temperature in Kelvins</param>
	/// <returns>The dimensionless, ideal gas enthalpy</returns>
	public double IdealReducedEnthalpy(double temperature_K) {
		double temp=temperature_K;
		// param1 rises from 0 towards 1 as temperature grows, and cpFactor[0] sets the temperature
		// at which it reaches one half.
		double param1=temp/protectDivision(temp+cpFactor[0]);
		// At very high temperature 1-param1 approaches zero; the guard keeps the logarithm finite.
		double param2=Math.Log(protectLogarithm(1-param1));
		double d1=param1+2*param2;
		double param3=param1;
		param2=param1+param2;
		for (int k = 1; k < 5; k++) {
			param3*=param1;
			param2+=param3/(k+1);
			d1+=cpFactor[k]*param2;
		}
		double d2=cpLimit[1]-cpLimit[0];
		double d3=aH+cpLimit[1]*temp+cpFactor[0]*d2*d1;
		param2=cpFactor[1]+param1*(cpFactor[2]+param1*(cpFactor[3]+param1*cpFactor[4]));
		// Tests the heat capacity over R at this temperature; the enthalpy is already computed but
		// is discarded when the polynomial gives a negative heat capacity.
		if (cpLimit[0]+d2*param1*param1*(1+(param1-1)*param2)<0) throw Exception.NEGATIVE_CP;
		return d3;
	}

    /// <summary>
    /// Ideal gas liquid entropy divided by NR.
    /// </summary>
    /// <param name="temperature_K">the temperature in Kelvins</param>
    /// <param name="pressure_Pa">the pressure in Pascals</param>
    /// <returns>The dimensionless, ideal gas entropy</returns>
	public double IdealReducedEntropy(double temperature_K, double pressure_Pa) {
		double temp=temperature_K;
		double pres=pressure_Pa;
		double param=temp/protectDivision(temp+cpFactor[0]);
		// Pressure is taken relative to 101325 Pa; a pressure of zero or below is not guarded and
		// gives an infinite or NaN result.
		double d1=-Math.Log(pres/101325);
		double d2=aS+cpLimit[1]*Math.Log(protectLogarithm(temp))-(cpLimit[1]-cpLimit[0])*
			(Math.Log(param)+
				(1+
					(cpFactor[1]/2+(cpFactor[2]/3+(cpFactor[3]/4+cpFactor[4]/5*param)*param)*param)*param
				)*param
			);
		return d1+d2;
	}

	public void debugTo(StreamWriter writer) {
		writer.Write(" {0,10:0.000}", MW_gpermol);
		writer.Write(" {0,10:0.000}", TC_K);
		writer.Write(" {0,10:0.00}", PC_Pa);
		writer.Write(" {0,10:0.00000}", Omega);
		// Linear molecules are written with a negative atom count, following the parameter
		// convention of the first constructor.
		writer.Write(" {0,3}", isLinear? -nAtom : nAtom);
		writer.Write(" {0,9:0.0000}", cpFactor[0]);
		for (int k = 1; k < cpFactor.Length; k++) {
			writer.Write(" {0,10:0.0000}", cpFactor[k]);
		}
		// The trailing 1 closes each component record.
		writer.WriteLine("  1");
	}
}}
