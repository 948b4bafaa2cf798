/*
 * Checks the gas compressibility (Z) methods and the standard-to-actual flow conversion. For both
 * methods, Z starts just under 1 at atmospheric pressure and falls as pressure rises. The
 * conversion scales by Z and the pressure ratio, and converting back gives the input again.
 */
using RalnoTo.Questor.Core.Technical;
using Xunit;

namespace Questor.Tests.CoreTechnical
{
    /// <summary>The gas Z-factor and standard-to-actual volume rules the sizing jobs use.</summary>
    public class GasCorrelationTests
    {
        [Fact]
        public void ZFactorIsNearOneAtAtmosphericPressureAndFallsWithPressure()
        {
            foreach (var method in new[] { CompressibilityCalculationType.Questor, CompressibilityCalculationType.Inpro })
            {
                // 1.01325 bara is one atmosphere, so Z must fall within 0.99 to 1.0. Only the
                // pressure changes between the three calls.
                double zAtm = GasHCCompressibility.Calculate(18.0, 15.0, 1.01325, method);
                double z50 = GasHCCompressibility.Calculate(18.0, 15.0, 50.0, method);
                double z100 = GasHCCompressibility.Calculate(18.0, 15.0, 100.0, method);

                Assert.InRange(zAtm, 0.99, 1.0);
                Assert.True(z50 < zAtm && z100 < z50);
            }
            // The table and the iterative method agree on a lean gas.
            Assert.Equal(GasHCCompressibility.Calculate(18.0, 15.0, 50.0, CompressibilityCalculationType.Questor),
                         GasHCCompressibility.Calculate(18.0, 15.0, 50.0, CompressibilityCalculationType.Inpro), 2);
        }

        [Fact]
        public void ActualGasFlowScalesWithZTemperatureOverPressureFromStandardConditions()
        {
            // Standard conditions are 60 deg F (15.56 deg C) and 1.01325 bara.
            Assert.Equal(1.0, GasVolumetricFlow.ConvertStandardToActual(1.0, 15.56, 1.01325, 1.0), 3);

            // At ten atmospheres, standard temperature and Z of 0.9, the result is 1 × 0.9 ×
            // 1.01325 / 10.1325 = 0.09.
            double actual = GasVolumetricFlow.ConvertStandardToActual(1.0, 15.56, 10.1325, 0.9);
            Assert.Equal(0.09, actual, 4);
            Assert.Equal(1.0, GasVolumetricFlow.ConvertActualToStandard(actual, 15.56, 10.1325, 0.9), 9);
        }
    }
}
