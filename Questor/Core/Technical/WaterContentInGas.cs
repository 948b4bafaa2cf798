/*
 * Estimates the water content of a gas in kg per MMscf from its temperature, pressure and
 * molecular weight. It combines a water vapour pressure term divided by pressure with a
 * temperature-only exponential term. The sum is in pounds and is converted to kilograms at the
 * end.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterContentInGas
    {
        public static double GetWaterContentInGas_kg_mmscf(double temperature_degC, double pressure_bara, double GasMoleWeight)
        {
            // Via OBrien Formula in Conversions.xls

            // Check and limit the range of the parameters, to ensure accurate output

            double temperature_RA = Conversions.Temperatures.CtoR(temperature_degC); // Ensure temp > abs zero.
            // Temperature is in Rankine here, floored at 0.01 so that the 1/T term below stays
            // finite.
            temperature_RA = Math.Max(0.01, temperature_RA);

            // Pressure is floored at one atmosphere before being converted to psia, which keeps
            // the division below away from zero.
            var pressure_psia = Conversions.Pressures.BaraToPsia(Math.Max(pressure_bara, Conversions.Pressures.AtmosToBara(1)));

            // Calculate Compressibility

            double t_degC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Fahrenheit, QUnitID.Temperature_Degrees_Centigrade, 60.0);
            // This holds 14.7 psia converted into bara despite its name.
            double p_psia = Core.Technical.Conversions.Pressures.PsiaToBara(14.7);
            // Z is evaluated at fixed conditions of 60 °F and 14.7 psia, so it depends only on
            // GasMoleWeight and not on the input temperature or pressure.
            double Z = GasHCCompressibility.Calculate(GasMoleWeight, t_degC, p_psia, CompressibilityCalculationType.Inpro);

            // Calculate the contents

            double Left = (Technical.Conversions.Pressures.BaraToPsia(WaterVapourPressure.GetWaterVapourPressure_kPa(temperature_degC) / 100.0) * 18000000 * 14.7);
            double Right = (5575.308000000001 * Z);

            double First = Left / Right;

            double Second = Math.Pow(10, ((-3083.87 * (1 / (temperature_RA)) + 6.69449)));

            // The first term falls as pressure rises, while the second depends only on
            // temperature.
            double Answer_lb_mmscf = First / pressure_psia + Second;

            // Convert to metric here
            double Ansewer_kg_mmscf = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Pounds, QUnitID.Mass_Kilograms, Answer_lb_mmscf);

            return Ansewer_kg_mmscf;

        }
    }
}
