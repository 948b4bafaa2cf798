/*
 * Chooses a compressibility method from an enum and falls back to the table method when the result
 * is unusable. Any failure is wrapped in a GasCompressibilityException whose message carries the
 * inputs. The composition overload always uses the Inpro iteration, with no fallback.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasHCCompressibility
    {
        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara,
            CompressibilityCalculationType calculationType)
        {
            try
            {
                IGasCompressibilityCalc gasCompCalc;
                // Any enum value other than Questor, including values not listed here, uses the
                // Inpro iteration.
                switch (calculationType)
                {
                    case CompressibilityCalculationType.Questor:
                        gasCompCalc = new GasCompressibilityQuestor();
                        break;
                    case CompressibilityCalculationType.Inpro:
                        gasCompCalc = new GasCompressibilityInpro();
                        break;
                    default:
                        gasCompCalc = new GasCompressibilityInpro();
                        break;
                }

                double compressibility = gasCompCalc.Calculate(molWeight, temperatureDegreesC, pressureBara);
                // A NaN or non-positive z cannot yield a density, so such a result from a
                // non-Questor method is recomputed from the table. A bad Questor result is
                // returned unchanged.
                if (double.IsNaN(compressibility) || compressibility <= 0)
                {
                    if (calculationType != CompressibilityCalculationType.Questor)
                    {
                        gasCompCalc = new GasCompressibilityQuestor();
                        compressibility = gasCompCalc.Calculate(molWeight, temperatureDegreesC, pressureBara);
                    }
                }

                return compressibility;
            }
            catch (Exception e)
            {
                // Every exception, including one thrown by the fallback, is rewrapped with the
                // three inputs rounded to three significant figures.
                var debugString = GetDebugMessage(molWeight, temperatureDegreesC, pressureBara);
                throw new GasCompressibilityException("Error occurred calculating gas compressibility" + Environment.NewLine + debugString, e);
            }
        }

        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara,
            double concCO2, double concN2, double concH2S)
        {
            try
            {
                var gasCompCalc = new GasCompressibilityInpro();
                // The CO2, N2 and H2S fractions are passed through here, so the range checks in
                // CalculateInpro can throw; that exception is wrapped as well.
                return gasCompCalc.CalculateInpro(molWeight, temperatureDegreesC, pressureBara, concCO2, concN2, concH2S);
            }
            catch (Exception e)
            {
                var debugString = GetDebugMessage(molWeight, temperatureDegreesC, pressureBara);
                throw new GasCompressibilityException("Error occurred calculating gas compressibility" + Environment.NewLine + debugString, e);
            }
        }

        private static string GetDebugMessage(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            return string.Format("Gas mol weight = {0}, temperature(°C) = {1}, pressure(bara) = {2}",
                Maths.RoundSigFig(molWeight, 3),
                Maths.RoundSigFig(temperatureDegreesC, 3),
                Maths.RoundSigFig(pressureBara, 3));
        }
    }
}
