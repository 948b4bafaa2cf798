/*
 * Defines the exception type for the flash code: a subclass of System.Exception with a fixed set
 * of shared static readonly instances, each carrying a message that names the raising area
 * (Dflash.Flash, Component, PREos or Solver) and, for most, the numeric error code of the routine
 * it describes. Callers throw these preallocated objects directly, as Component does with the oil
 * gravity and heat capacity cases, so every throw of one field reuses the same object. Inside
 * namespace QFlash the bare name Exception resolves to this class, which is why the base type is
 * written as System.Exception.
 */
using System;

namespace QFlash {
/// <summary>
/// Exception describes the physical problem in search in defining the flash composition and state and a solution.
/// </summary>
public class Exception: System.Exception {

	/// <summary>
	/// The digits in each field name repeat the IERROR value quoted in its message, with NEG
	/// standing for a minus sign. FLASH_UNKNOWN_COMPONENT's message puts valid component IDs at 1
	/// through 11.
	/// </summary>
	public static readonly Exception FLASH_NOT_IMPLEMENTED=
		new Exception("Dflash.Flash: Not implemented");
	public static readonly Exception FLASH_UNKNOWN_COMPONENT=
		new Exception("Dflash.Flash: Unknown component ID (ID <=0 or ID >= 12)");
	public static readonly Exception FLASH_BAD_INPUT=
		new Exception("Dflash.Flash: Bad input (total moles <= 0)");
	public static readonly Exception FLASH_NEG2_MOLES_NORMALISED=
		new Exception("Dflash.Flash: Feed mole numbers had to be normalised (IERROR=-2)");
	public static readonly Exception FLASH_2_TPFLASH_ERROR=
		new Exception("Dflash.Flash: Failure in isothermal flash (IERROR=2)");
	/// <summary>
	/// Thrown by the Component oil gravity constructor for gravities above 966 kg/m3, before any
	/// correlation is evaluated.
	/// </summary>
	public static readonly Exception FLASH_6_OILGRAVITY_TOOHIGH=
		new Exception("Component: Oil gravity is too high (IERROR=6)");
	/// <summary>
	/// The lower counterpart: gravities below 200 kg/m3 are rejected by the same constructor.
	/// </summary>
	public static readonly Exception FLASH_7_OILGRAVITY_TOOLOW=
		new Exception("Component: Oil gravity is too low (IERROR=7)");
	public static readonly Exception FLASH_8_UNKNOWN_SOLVER=
		new Exception("Dflash.Flash: Flash calculation option is not 2 or 3 (IERROR=8)");

	/// <summary>
	/// Thrown by IdealReducedEnthalpy when its heat capacity expression evaluates below zero at the
	/// requested temperature. In that case it throws and returns no enthalpy.
	/// </summary>
	public static readonly Exception NEGATIVE_CP=
		new Exception("Component: Heat capacity is negative at this temperature");

	/// <summary>
	/// The PREos codes are quoted as NERROR rather than IERROR, and -1 here reports a spinodal
	/// phase rather than a convergence warning.
	/// </summary>
	public static readonly Exception PRPHI_NEG1_SPINODAL=
		new Exception("PREos: Requested phase is on the spinodal curve (PRPHI: NERROR=-1)");
	public static readonly Exception PRPHI_2_NO_PHYSICAL_SOLUTION=
		new Exception("PREos: No physical solution to the Peng-Robinson equation was found (PRPHI: NERROR=2)");
	public static readonly Exception PRPHI_3_BAD_INPUT=
		new Exception("PREos: Bad input (T, P or total moles <= 0) (PRPHI: NERROR=3)");

	/// <summary>
	/// The TPFLASH, PBUB, TBUB and HPFLASH groups share one pattern: 1 and 2 are input checks, 3, 5
	/// and 6 are EOS failures at different stages, 4 is an iteration limit without a solution, and
	/// NEG1 is an iteration limit whose result the message calls reasonable.
	/// </summary>
	public static readonly Exception TPFLASH_1_BAD_INPUT=
		new Exception("Solver: Bad input (T or P <= 0) (TPFLASH: IERROR=1)");
	public static readonly Exception TPFLASH_2_BAD_INPUT=
		new Exception("Solver: Bad input (negative feed mole number) (TPFLASH: IERROR=2)");
	public static readonly Exception TPFLASH_3_FEED_EOS_ERROR=
		new Exception("Solver: EOS failed for any phase with feed composition (TPFLASH: IERROR=3)");
	public static readonly Exception TPFLASH_4_ITERATION_LIMIT_ERROR=
		new Exception("Solver: Reached maximum number of iterations and no solution was found (TPFLASH: IERROR=4)");
	public static readonly Exception TPFLASH_5_EOS_ERROR_AT_START=
		new Exception("Solver: EOS failed on first iteration (TPFLASH: IERROR=5)");
	public static readonly Exception TPFLASH_6_EOS_ERROR=
		new Exception("Solver: EOS failed (step size reduced to a minumum) (TPFLASH: IERROR=6)");
	/// <summary>
	/// The message calls this result reasonable, yet it is still an exception object, so a caller
	/// that throws it on a -1 code treats it like the errors.
	/// </summary>
	public static readonly Exception TPFLASH_NEG1_ITERATION_LIMIT_WARNING=
		new Exception("Solver: Reached maximum number of iterations and reasonable convergence achieved (TPFLASH: IERROR=-1)");
	/// <summary>
	/// Unlike its neighbours, this field quotes no IERROR code.
	/// </summary>
	public static readonly Exception TPFLASH_ONE_PHASE_STEP_FAILED=
		new Exception("Solver: One-phase step failed to reduce Gibbs energy from last two-phase solution");
	/// <summary>
	/// The four UNRECOGNISED fields have identical message text but are separate objects, so
	/// telling them apart needs a reference comparison, not a comparison of messages.
	/// </summary>
	public static readonly Exception TPFLASH_UNRECOGNISED_ERROR=
		new Exception("Solver: This error should not happen");

	public static readonly Exception PBUB_1_BAD_INPUT=
		new Exception("Solver: Bad input (T or P <= 0) (PBUB: IERROR=1)");
	public static readonly Exception PBUB_2_BAD_INPUT=
		new Exception("Solver: Bad input (negative feed mole number) (PBUB: IERROR=2)");
	public static readonly Exception PBUB_3_FEED_EOS_ERROR=
		new Exception("Solver: EOS failed for any phase with feed composition (PBUB: IERROR=3)");
	public static readonly Exception PBUB_4_ITERATION_LIMIT_ERROR=
		new Exception("Solver: Reached maximum number of iterations and no solution was found (PBUB: IERROR=4)");
	public static readonly Exception PBUB_5_EOS_ERROR_AT_START=
		new Exception("Solver: EOS failed on first iteration (PBUB: IERROR=5)");
	public static readonly Exception PBUB_6_EOS_ERROR=
		new Exception("Solver: EOS failed (step size reduced to a minumum) (PBUB: IERROR=6)");
	/// <summary>
	/// Codes 7 and 8 mean trivial and metastable solutions here, and the TBUB group below uses the
	/// same numbering.
	/// </summary>
	public static readonly Exception PBUB_7_TRIVIAL_SOLUTION_ERROR=
		new Exception("Solver: Trivial solution (i.e. no phase equilibrium found) (PBUB: IERROR=7)");
	public static readonly Exception PBUB_8_METASTABLE_SOLUTION_ERROR=
		new Exception("Solver: Converged to metastable solution (PBUB: IERROR=8)");
	public static readonly Exception PBUB_NEG1_ITERATION_LIMIT_WARNING=
		new Exception("Solver: Reached maximum number of iterations and reasonable convergence achieved (PBUB: IERROR=-1)");
	public static readonly Exception PBUB_UNRECOGNISED_ERROR=
		new Exception("Solver: This error should not happen");

	public static readonly Exception TBUB_1_BAD_INPUT=
		new Exception("Solver: Bad input (T or P <= 0) (TBUB: IERROR=1)");
	public static readonly Exception TBUB_2_BAD_INPUT=
		new Exception("Solver: Bad input (negative feed mole number) (TBUB: IERROR=2)");
	public static readonly Exception TBUB_3_FEED_EOS_ERROR=
		new Exception("Solver: EOS failed for any phase with feed composition (TBUB: IERROR=3)");
	public static readonly Exception TBUB_4_ITERATION_LIMIT_ERROR=
		new Exception("Solver: Reached maximum number of iterations and no solution was found (TBUB: IERROR=4)");
	public static readonly Exception TBUB_5_EOS_ERROR_AT_START=
		new Exception("Solver: EOS failed on first iteration (TBUB: IERROR=5)");
	public static readonly Exception TBUB_6_EOS_ERROR=
		new Exception("Solver: EOS failed (step size reduced to a minumum) (TBUB: IERROR=6)");
	public static readonly Exception TBUB_7_TRIVIAL_SOLUTION_ERROR=
		new Exception("Solver: Trivial solution (i.e. no phase equilibrium found) (TBUB: IERROR=7)");
	public static readonly Exception TBUB_8_METASTABLE_SOLUTION_ERROR=
		new Exception("Solver: Converged to metastable solution (TBUB: IERROR=8)");
	public static readonly Exception TBUB_NEG1_ITERATION_LIMIT_WARNING=
		new Exception("Solver: Reached maximum number of iterations and reasonable convergence achieved (TBUB: IERROR=-1)");
	public static readonly Exception TBUB_UNRECOGNISED_ERROR=
		new Exception("Solver: This error should not happen");

	public static readonly Exception HPFLASH_1_BAD_INPUT=
		new Exception("Solver: Bad input (T or P <= 0) (HPFLASH: IERROR=1)");
	public static readonly Exception HPFLASH_2_BAD_INPUT=
		new Exception("Solver: Bad input (negative feed mole number) (HPFLASH: IERROR=2)");
	public static readonly Exception HPFLASH_3_FEED_EOS_ERROR=
		new Exception("Solver: EOS failed for any phase with feed composition (HPFLASH: IERROR=3)");
	public static readonly Exception HPFLASH_4_ITERATION_LIMIT_ERROR=
		new Exception("Solver: Reached maximum number of iterations and no solution was found (HPFLASH: IERROR=4)");
	public static readonly Exception HPFLASH_5_EOS_ERROR_AT_START=
		new Exception("Solver: EOS failed on first iteration (HPFLASH: IERROR=5)");
	public static readonly Exception HPFLASH_6_EOS_ERROR=
		new Exception("Solver: EOS failed (step size reduced to a minumum) (HPFLASH: IERROR=6)");
	/// <summary>
	/// HPFLASH assigns 7 and 8 to different meanings than the bubble point groups. The metastable
	/// case moves to 9, and 10 covers ideal gas enthalpy failures.
	/// </summary>
	public static readonly Exception HPFLASH_7_BUBBLE_TEMPERATURE_NOT_FOUND=
		new Exception("Solver: One-component system but bubble temperature could not be found (HPFLASH: IERROR=7)");
	public static readonly Exception HPFLASH_8_ENTHALPY_NOT_MATCHED=
		new Exception("Solver: One-phase solution found but enthalpy not matched (HPFLASH: IERROR=8)");
	public static readonly Exception HPFLASH_9_METASTABLE_SOLUTION_ERROR=
		new Exception("Solver: Converged to metastable solution (HPFLASH: IERROR=9)");
	public static readonly Exception HPFLASH_10_ENTHALPY_ERROR=
		new Exception("Solver: Failure evaluating ideal gas enthalpy (HPFLASH: IERROR=10)");
	public static readonly Exception HPFLASH_NEG1_ITERATION_LIMIT_WARNING=
		new Exception("Solver: Reached maximum number of iterations and reasonable convergence achieved (HPFLASH: IERROR=-1)");
	public static readonly Exception HPFLASH_UNRECOGNISED_ERROR=
		new Exception("Solver: This error should not happen");

	/// <summary>
	/// With no message, the text comes from the System.Exception default.
	/// </summary>
	public Exception()
		: base() {
	}
	public Exception(string message)
		: base(message) {
	}
	/// <summary>
	/// The inner parameter resolves to QFlash.Exception, so only exceptions of this type can be
	/// wrapped through this constructor; other System.Exception instances do not match it.
	/// </summary>
	public Exception(string message, Exception inner)
		: base(message, inner) {
	}
}}
