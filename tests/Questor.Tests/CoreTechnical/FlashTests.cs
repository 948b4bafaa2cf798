/*
 * Runs Dflash.Flash, a temperature and pressure flash, on a fixed four-component feed. The first
 * test checks the outputs for consistency rather than exact values: the phase fractions, the
 * compositions and the per-component mass balance. The second checks the error code for an oil
 * that is too heavy. Results come back through ref parameters and through the y and x arrays the
 * caller allocates.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using Xunit;

namespace Questor.Tests.CoreTechnical
{
    /// <summary>The program's TP flash (Dflash over the QFlash Peng-Robinson solver).</summary>
    public class FlashTests
    {
        // Dflash component IDs: 1 methane, 2 ethane, 3 propane, 4 butane.
        static readonly int[] Ids = { 1, 2, 3, 4 };
        /// <summary>
        /// Mole fractions of the feed, in the order of Ids; they sum to 1.
        /// </summary>
        static readonly double[] Feed = { 0.5, 0.2, 0.15, 0.15 };

        [Fact]
        public void SplitsALightHydrocarbonMixtureIntoBalancedGasAndLiquid()
        {
            // Every output is passed by ref, so C# requires each one to be assigned before the
            // call.
            double tOut = 0, v = 0, gasDensity = 0, gasMW = 0, gasH = 0, l = 0, liqDensity = 0, liqMW = 0, liqH = 0;
            int error = 0;
            var y = new double[Ids.Length + 1];
            var x = new double[Ids.Length + 1];

            // 250 K and 20 bar lie inside the two-phase region of this mixture.
            Dflash.Flash(2, Ids.Length, Ids, Feed, 0.0, 0.0, 250.0, 20.0, 20.0,
                         ref tOut, ref v, ref gasDensity, ref gasMW, ref gasH, y,
                         ref l, ref liqDensity, ref liqMW, ref liqH, x, ref error);

            Assert.Equal(0, error);
            Assert.InRange(v, 0.01, 0.99);
            // The gas and liquid fractions are fractions of the same feed, so they add up to 1.
            Assert.Equal(1.0, v + l, 9);
            Assert.Equal(1.0, y.Sum(), 6);
            Assert.Equal(1.0, x.Sum(), 6);
            // For each component, the gas fraction × its gas mole fraction plus the liquid
            // fraction × its liquid mole fraction must give back its feed fraction, 0.5 for
            // methane.
            for (int i = 0; i < Ids.Length; i++)
            {
                // Each component's moles in the feed come back split between the two phases.
                Assert.Equal(Feed[i], v * y[i] + l * x[i], 6);
            }
            Assert.True(y[0] > Feed[0] && x[0] < Feed[0], "methane goes to the gas");
            Assert.True(x[3] > Feed[3] && y[3] < Feed[3], "butane goes to the liquid");
            // Beyond the balance, the split must be physical: the liquid is the denser phase.
            Assert.True(liqDensity > gasDensity);
        }

        [Fact]
        public void RefusesAnOilHeavierThan966KgPerM3()
        {
            double tOut = 0, v = 0, gasDensity = 0, gasMW = 0, gasH = 0, l = 0, liqDensity = 0, liqMW = 0, liqH = 0;
            int error = 0;
            var y = new double[Ids.Length + 2];
            var x = new double[Ids.Length + 2];

            // The feed is the same, but 0.2 and 970.0 take the places where the first test passed
            // zeros; 970 is above the 966 kg/m3 of the test's name.
            Dflash.Flash(2, Ids.Length, Ids, Feed, 0.2, 970.0, 300.0, 20.0, 20.0,
                         ref tOut, ref v, ref gasDensity, ref gasMW, ref gasH, y,
                         ref l, ref liqDensity, ref liqMW, ref liqH, x, ref error);

            // The refusal is reported through the error code, 6, not by an exception.
            Assert.Equal(6, error);
        }
    }
}
