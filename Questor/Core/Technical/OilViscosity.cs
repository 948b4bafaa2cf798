/*
 * Viscosity from API gravity and Fahrenheit temperature, computed as 10^(10^z) − 1, where z falls
 * as either rises. For example, z = 0 gives 9.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class OilViscosity
    {
        public static double Calculate(double oilSpecificGravity, double temperatureDegreesC)
        {
            double oilAPI = Conversions.Densities.SpecificGravityToAPI(oilSpecificGravity);
            double tempF = Conversions.Temperatures.CtoF(temperatureDegreesC);
            double z = 1.8653 - 0.025086 * oilAPI - 0.5644 * Math.Log10(tempF);
            return Math.Pow(10.0, Math.Pow(10.0, z)) - 1.0;
        }

    }
}
