using System;

namespace RalnoTo.Questor.Core.Technical.Calculations
{
    /// <summary>
    /// Implements the Secant method to solve Root(f(x)) = 0 (ie x that results in a zero result)
    /// </summary>
    public static class GoalSeek
    {
        public delegate double Fx(double x);

        /// <summary>
        /// Loops until two successive estimates differ by no more than precision. It throws if the
        /// loop runs more than maxIterations + 1 times, even when the last pass happened to
        /// converge.
        /// </summary>
        public static double Execute(Fx f, double initialEstimate, double precision, int maxIterations)
        {
            if (f == null)
            {
                throw new ArgumentNullException("f", "Supplied goal seek function cannot be null.");
            }

            // Compute x0 and x1
            var p0 = initialEstimate;
            var p1 = initialEstimate + 1.0;

            // Compute x2
            var p2 = CalculateP2(f, p0, p1);

            // Calculate the rest
            int i;
            for (i = 0; (Math.Abs(p2-p1) > precision) && (i <= maxIterations); i++)
            {
                p0 = p1;
                p1 = p2;
                p2 = CalculateP2(f, p0, p1);
            }

            // If we were within the tolerance, return
            if (i <= maxIterations)
            {
                return p2;
            }

            // Otherwise say something bad happened!
            throw new InvalidOperationException(string.Format("Goal seek exceeded maximum iterations without reaching solution (final estimate was {0})", p2));
        }

        /// <summary>
        /// One secant step, evaluating f three times. It throws when f(p0) equals f(p1), because
        /// the secant line is then flat and has no crossing.
        /// </summary>
        private static double CalculateP2(Fx f, double p0, double p1)
        {
            var delta = f(p1) - f(p0);
            if (delta == 0)
            {
                throw new InvalidOperationException("Goal seek function cannot reach target.");
            }

            return p1 - ((f(p1) * (p1 - p0)) / delta);
        }
    }
}
