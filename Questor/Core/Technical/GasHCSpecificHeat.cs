/*
 * Estimates gas specific heat from a fitted correlation in pressure (psia), temperature (°R) and
 * gas specific gravity. The result is floored at 1500 J/(kg·K), and a per-kmol form is also
 * offered.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasHCSpecificHeat
    {
        public static double SpecificHeatCapacityCalculate(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            var temperatureRankine = Conversions.Temperatures.CtoR(temperatureDegreesC);
            var gasSG = Conversions.GasDensities.MolWeightToSG(molWeight);
            var pressurePsia = Conversions.Pressures.BaraToPsia(pressureBara);

            const double a1 = 0.21727132;
            const double a2 = -0.0001041821417;
            const double a3 = 0.00057326883;
            const double a4 = -0.080080213;
            const double a5 = 0.12448783;
            const double a6 = 53838.148;
            // ReSharper disable once IdentifierTypo
            const double a8 = 0.000000160925;
            // ReSharper disable once IdentifierTypo
            const double b8 = 0.000010559369;

            double a7;
            // The a7 coefficient on s² changes at 87.78 °C, so the result can step at that
            // temperature.
            if (temperatureDegreesC < 87.78)
            {
                a7 = -0.029434476842105265;
            }
            else
            {
                a7 = -0.03994679;
            }

            // s groups pressure times gravity over temperature; it enters the fit in linear,
            // squared, fifth-power and pressure-weighted terms.
            var s = (pressurePsia * gasSG) / temperatureRankine;
            var cp1 = a1 + a2 * pressurePsia + a3 * temperatureRankine + a4 * gasSG + a5 * s + a6 * s / Math.Pow(temperatureRankine, 2)
                      + a8 * Math.Pow(s, 5) + b8 * pressurePsia * s + a7 * Math.Pow(s, 2);

            var cp1Joules = Conversions.SpecificHeatCapacities.BtuPerLbPerFootToJPerKgK(cp1);

            // Any lower value, including a negative fit result, is raised to 1500.
            if (cp1Joules < 1500)
                cp1Joules = 1500;
            return cp1Joules;
        }

        /// <returns>Returns the heat capacity in J/kmol+K</returns>
        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            // The floor is applied before this multiplication, so the per-kmol result is at least
            // 1500 × molWeight, e.g. 1500 × 20 = 30000.
            return SpecificHeatCapacityCalculate(molWeight, temperatureDegreesC, pressureBara) * molWeight;
        }
    }
}
