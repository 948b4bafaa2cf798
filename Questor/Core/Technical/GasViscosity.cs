using System;

namespace RalnoTo.Questor.Core.Technical
{
    // <remarks>
    // From Ch. 9, Sec. 3.2, Methods for Estimating Viscosity of Undefined Gases, pg 9-54, API Technical Data Book
    // </remarks>
    public static class GasViscosity
    {
        /// <summary>
        /// Gas viscosity using gas density, temperature and molecular weight. Cgi Equation.
        /// </summary>
        /// <returns>Gas viscosity in centipoise</returns>
        public static double Calculate(double gasDensity, double temperatureDegreesC, double molWeight)
        {
            // Density is scaled by 0.001, so kg/m3 becomes g/cm3, which the correlation expects.
            Double rho = gasDensity * .001;
            Double T = Conversions.Temperatures.CtoR(temperatureDegreesC);
            // The correlation works in Rankine. K carries the 10^4 divisor, so the result comes
            // out in centipoise.
            Double K = (9.379 + 0.01607 * molWeight) * Math.Pow(T, 1.5) / ((209.2 + (19.26 * molWeight) + T) * Math.Pow(10, 4.0));
            Double Y = 3.448 + (986.4 / T) + 0.01009 * molWeight;
            Double X = 2.447 - 0.2224 * Y;

            Double exponent = Y * Math.Pow(rho, X);
            return K * Math.Exp(exponent);
        }

        /// <summary>
        /// This overload computes the density from molecular weight, temperature and pressure
        /// first, then uses the density form.
        /// </summary>
        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara, CompressibilityCalculationType calculationType)
        {
            return Calculate(GasHCDensity.Calculate(molWeight, temperatureDegreesC, pressureBara, calculationType), temperatureDegreesC, molWeight);
        }
    }
}
