using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterViscosity
    {
        public static double Calculate(double fluidTemperature_oC)
        {

            // This is a curvefit on data from "supercritical water properties.

            double T = Math.Max(fluidTemperature_oC, 0.0);   // Ensure confined to range of data

            // Temperatures below 0 C are clamped, so they all give 2.4167.
            return 2.4167 + 0.022468 * T - 0.000022998 * Math.Pow(T, 2) - 0.41516 * Math.Pow(T, 0.5);
        }
    }

}
