/*
 * Builds a Solver whose binary interaction parameters are all zero, one per component pair.
 */
using log4net;
using RalnoTo.Common.Persistence.Fluid.FluidBase.Composition;

namespace QFlash
{
	// Peng-Robinson Equation Of State
	public class SolverWithIdealBip : Solver
	{
		public SolverWithIdealBip(params Component[] components) : base(PRBip.MakeIdealBip(components.Length), components) { }

	}
}
