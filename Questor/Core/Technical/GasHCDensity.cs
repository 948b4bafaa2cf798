/*
 * Computes hydrocarbon gas density in kg/m³ by first getting z from GasHCCompressibility and then
 * applying GasDensity. The two overloads differ only in how z is found.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasHCDensity
    {
        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara, CompressibilityCalculationType calculationType)
        {
            try
            {
                // The compressibility must come first, because the density formula divides by it.
                double gasCompressibility = GasHCCompressibility.Calculate(molWeight, temperatureDegreesC, pressureBara, calculationType);
                var gasDensityKgPerM3 = GasDensity.Calculate(molWeight, temperatureDegreesC, pressureBara, gasCompressibility);

                return gasDensityKgPerM3;
            }
            catch (GasCompressibilityException e)
            {
                // This catch sits before the general one so that compressibility failures get
                // their own message; the original exception is kept as the inner exception.
                throw new GasDensityException("An error occurred calculating the gas compressibility during a gas density calculation.", e);
            }
            catch (Exception e)
            {
                throw new GasDensityException("An error occurred calculating the gas density.", e);
            }
        }

        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara, double concCO2, double concN2, double concH2S)
        {
            try
            {
                // Only z depends on the CO2, N2 and H2S fractions; the density step still uses the
                // given molecular weight unchanged.
                double gasCompressibility = GasHCCompressibility.Calculate(molWeight, temperatureDegreesC, pressureBara, concCO2, concN2, concH2S);
                var gasDensityKgPerM3 = GasDensity.Calculate(molWeight, temperatureDegreesC, pressureBara, gasCompressibility);

                return gasDensityKgPerM3;
            }
            catch (GasCompressibilityException e)
            {
                throw new GasDensityException("An error occurred calculating the gas compressibility during a gas density calculation.", e);
            }
            catch (Exception e)
            {
                throw new GasDensityException("An error occurred calculating the gas density.", e);
            }
        }
    }
}
