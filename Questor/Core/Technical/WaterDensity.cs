/*
 * Gives water density from temperature in °C as a polynomial; 0 °C gives 1000.31. A negative
 * temperature gives NaN, because Math.Pow of a negative base to the power 1.5 is NaN.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterDensity
    {
        public static double Calculate(double temperatureDegreesC)
        {
            return 1000.31 + 0.09904 * temperatureDegreesC - 0.04887 * Math.Pow(temperatureDegreesC, 1.5) - 0.000002411 * Math.Pow(temperatureDegreesC, 3);
        }
    }
}
