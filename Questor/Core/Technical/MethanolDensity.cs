/*
 * Methanol density in kg/m3 as a quadratic in Celsius. At 0 C it is 808.85.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class MethanolDensity
    {
        public static double Calculate(double temperatureDegreesC)
        {
            return -0.0019 * Math.Pow(temperatureDegreesC, 2.0) - 0.7757 * temperatureDegreesC + 808.85; // kg/m3 : Korean paper
        }
    }
}
