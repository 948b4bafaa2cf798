using System;

namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// Iterative Z-factor from reduced conditions, with optional CO2, N2 and H2S corrections.
    /// </summary>
    class GasCompressibilityInpro : IGasCompressibilityCalc
    {
        double IGasCompressibilityCalc.Calculate(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            return CalculateInpro(molWeight, temperatureDegreesC, pressureBara, 0.0, 0.0, 0.0);
        }

        internal double CalculateInpro(double molWeight, double temperatureDegreesC, double pressureBara, double concCO2, double concN2, double concH2S)
        {
            //The method defined in the technical specification and implemented within Questor v 6.0.2.0 produces obtuse calculation
            //errors when temperatures and pressures are outside the normal reference values. This alternative appears to work no matter
            //what values are passed in.
            if (concCO2 > 1.0 || concN2 > 1.0 || concH2S > 1.0)
            {
                // Each fraction must be at most 1; negative values are not rejected.
                throw new System.ArgumentOutOfRangeException("Molar fraction must be a value less than 1.");
            }
            // The small overage keeps fractions that add to 1 after unit conversion from being
            // rejected.
            if (concCO2 + concN2 + concH2S > 1.0000000001) //Allow a small overage to allow for data conversions
            {
                throw new System.ArgumentOutOfRangeException("The total molar fraction must be a value less than 1.");
            }

            double tR; //Gas reduced temperature

            double pR; //Gas reduced pressure

            double temperatureFahrenheit = Conversions.Temperatures.CtoF(temperatureDegreesC);
            double pressurePsia = Conversions.Pressures.BaraToPsia(pressureBara);
            CalculateReducedConditions(molWeight, temperatureFahrenheit, pressurePsia, concCO2, concN2, concH2S, out tR, out pR);

            // Calculate Compressibility, using Mat Balance
            double A = 0.06423;
            // These coefficients depend only on the reduced temperature, so they are set once
            // before iterating on the reduced density R.
            double B = 0.5353 * tR - 0.6123;
            double C = 0.3151 * tR - 1.0467 - 0.5783 / Math.Pow(tR, 2);
            double D = tR;
            double E = 0.6816 / Math.Pow(tR, 2);
            double F = 0.6845;

            // G is the target of the residual; R starts from its ideal-gas value, where Z is 1.
            double G = 0.27 * pR;
            double R = 0.27 * pR / tR;
            double tolerance = 1;
            const double ROL_CRITERION = 0.0001;
            const int MAX_ITERATIONS = 10000;
            var iteration = 0;
            // Newton iteration on R until the relative step is below 1e-4 or 10000 steps are
            // taken; hitting the limit returns the last R without an error.
            while (Math.Abs(tolerance) > ROL_CRITERION && iteration < MAX_ITERATIONS)
            {
                double Neto = A * Math.Pow(R, 6) + B * Math.Pow(R, 3) + C * Math.Pow(R, 2) + D * R + E * Math.Pow(R, 3) * ((1 + F * Math.Pow(R, 2)) * Math.Exp(-F * Math.Pow(R, 2))) - G;
                double Derivada = 6 * A * Math.Pow(R, 5) + 3 * B * Math.Pow(R, 2) + 2 * C * R + D + E * Math.Pow(R, 2) * (3 + F * Math.Pow(R, 2) * (3 - 2 * F * Math.Pow(R, 2)) * Math.Exp(-F * Math.Pow(R, 2)));
                double R1 = R - Neto / Derivada;
                // A zero R1 makes this infinite or NaN, which ends neither loop condition cleanly;
                // the caller's NaN check catches a NaN result.
                tolerance = (R1 - R) / R1;
                R = R1;
                iteration++;
            }

            //Gas Compressibility
            return 0.27 * pR / (tR * R);
        }

        private void CalculateReducedConditions(double molWeight, double temperatureF, double pressurePsia, double concCO2, double concN2, double concH2S, out double reducedTemperature, out double reducedPressure)
        {
            // from Wichert-Aziz (1972)
            var hydrocarbonFraction = 1 - concN2 - concCO2 - concH2S;
            double gasSG;
            // When nearly all gas is non-hydrocarbon, hydrocarbon SG is taken as 0 to avoid
            // dividing by a near-zero fraction.
            if (hydrocarbonFraction < 1e-06)
            {
                gasSG = 0;
            }
            else
            {
                gasSG = (molWeight / 28.964 - 0.9672 * concN2 - 1.5195 * concCO2 - 1.1765 * concH2S) / hydrocarbonFraction;
            }
            double pseudocriticalTemp = 168 + 325 * gasSG - 12.5 * gasSG * gasSG;

            // Mixes hydrocarbon and non-hydrocarbon critical temperatures in °R by molar fraction;
            // the name says pressure but this is a temperature.
            var pCriticalSum = (1 - concN2 - concCO2 - concH2S) * pseudocriticalTemp + 227.16 * concN2 + 547.58 * concCO2 + 672.12 * concH2S;
            // Sour-gas correction, zero when CO2 and H2S are both zero.
            var pseudocriticalCorrection = 120 * (Math.Pow(concCO2 + concH2S, 0.9) - Math.Pow(concCO2 + concH2S, 1.6)) + 15 * (Math.Pow(concH2S, 0.5) - Math.Pow(concH2S, 4.0));
            double pCorrected = pCriticalSum - pseudocriticalCorrection;

            // Reduced temperature uses absolute °R against the corrected critical temperature.
            reducedTemperature = (459.67 + temperatureF) / pCorrected;

            //  Natural gas properties - Calculation of pseudo critical properties for sour gases.
            // Changed from rigorously correct to define tCrit and pCrit upto an estimated gas S.G.
            // unless a composition is specified. - Relevant to the S.G. - derived quantities from the eqn
            // above citing 168 + 325.gasSG etc..
            double pseudocriticalPressure = 677 + 15 * gasSG - 37.5 * Math.Pow(gasSG, 2);

            var pCrritialCorrectedSum = (1.0 - concN2 - concCO2 - concH2S) * pseudocriticalPressure + 493.1 * concN2 + 1071.0 * concCO2 + 1300.0 * concH2S;
            double pseudocriticalCorrectionTotal = concH2S * (1.0 - concH2S) * pseudocriticalCorrection;
            // Critical pressure is scaled by the corrected temperature over the uncorrected one plus the H2S term.
            var critTotalSum = pCrritialCorrectedSum * (pCriticalSum - pseudocriticalCorrection) / (pCriticalSum + pseudocriticalCorrectionTotal);
            // Corrected critical pressure
            double pCritCorrected = critTotalSum;
            // Reduced pressure in psia against the corrected critical pressure.
            reducedPressure = pressurePsia / pCritCorrected;
        }
    }
}
