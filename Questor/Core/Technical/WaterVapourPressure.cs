/*
 * Computes water's saturation vapour pressure in kPa from a temperature in °C using a six-term
 * power series in 1 - T/647.096. The series is scaled by 647.096/T, exponentiated and multiplied
 * by 22064.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterVapourPressure
    {
        public static double GetWaterVapourPressure_kPa(double temperature_degC)
        {
            double Tr;
            double A;
            double B;
            double C;
            double D;
            double E;
            double F;
            double PressureRatio;
            double Temperature_K;

            // Temperature is capped at 360 °C and then converted to kelvin; inputs above the cap
            // return the 360 °C pressure.
            Temperature_K = Core.Technical.Conversions.Temperatures.CtoK(Math.Min(temperature_degC, 360));
            // The floor keeps the 647.096 / Temperature_K divisor above zero.
            Temperature_K = Math.Max(Temperature_K, 0.01); // Ensure Temp > abs Zero

            Tr = 1.0 - (Temperature_K / 647.096);
            A = -7.85951783 * Tr;
            B = 1.84408259 * Math.Pow(Tr, 1.5);
            C = -11.7866497 * Math.Pow(Tr, 3);
            D = 22.6807411 * Math.Pow(Tr, 3.5);
            E = -15.9618719 * Math.Pow(Tr, 4);
            F = 1.80122502 * Math.Pow(Tr, 7.5);

            PressureRatio = (A + B + C + D + E + F) * (647.096 / (Temperature_K));

            return Math.Exp(PressureRatio) * 22064;

        }
    }
}
