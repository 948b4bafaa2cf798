using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class OilDensity
    {
        /// <summary>
        /// Oil density using oil specific gravity and temperature. EOS Calculation
        /// </summary>
        /// <param name="oilSpecificGravity">Oil specific gravity as a ratio (not API)</param>
        /// <param name="temperatureDegreesC">Temperature (degrees C)</param>
        /// <returns>Oil density in kg/m3</returns>
        public static double Calculate(double oilSpecificGravity, double temperatureDegreesC)
        {
            double SG = oilSpecificGravity;
            double T = Conversions.Temperatures.CtoF(temperatureDegreesC);

            // Density = Rank - 2 * Correction
            double Rank = SG * 62.428;      // Convert to lb/ft3
            
            // Calculate Correction
            double delT = T - 60.0;
            // The fractional powers below cannot take a negative base. The magnitude of delT is
            // used, and its sign is applied back afterwards.
            int sign = 1;           // To test for negative difference between T and 60

            if (delT < 0)
            {
                delT = -(delT);
                sign = -1;
            }
            double delT_sq = Math.Pow(delT, 0.475) * sign;

            double x = (0.00302 + Math.Pow(1.505 * Rank, -0.951)) * Math.Pow(delT, 0.938) * sign;
            double pp = 0.0216 - 0.0233 * Math.Pow(10.0, -0.0161 * Rank);
            double correction = x - (pp * delT_sq);           
            
            // The temperature correction is applied twice over and taken from the 60 F density. At
            // exactly 60 F the correction is zero, so the result equals SG × 62.428 lb/ft3,
            // converted to kg/m3.
            return Conversions.Densities.PoundsPerFeet3ToKgPerM3(Rank - (2.0 * correction));
        }
    }
}
