/*
 * Computes a turbine derating factor from ambient temperature and altitude; the one-argument
 * overload assumes an altitude of 0.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class TurbineDerating
    {
        public static double Calculate(double temperatureDegreesC)
        {
            return Calculate(temperatureDegreesC, 0.0); // Sea level
        }

        public static double Calculate(double temperatureDegreesC, double altitudeMetres)
        {
            // The derating factor

            double fTK = Math.Min(0.96,0.96 - ((temperatureDegreesC-15.6)*0.008)); // Relative to 15.6 degrees C

            // Altitude factor

            double fZ = (1.0-((altitudeMetres*0.108)/1000.0));

            // The temperature factor is capped at 0.96 at or below 15.6 °C. For example, 25.6 °C
            // gives 0.88 and 1000 m gives 0.892, so the product is about 0.785.
            return fTK*fZ;

        }
    }
}
