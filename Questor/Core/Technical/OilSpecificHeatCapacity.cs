/*
 * Specific heat in J/g, from the specific gravity and linear in temperature. For example, SG 1 at
 * 0 C gives 2.96 − 1.34 = 1.62.
 */
namespace RalnoTo.Questor.Core.Technical
{
    public static class OilSpecificHeatCapacity
    {
        public static double Calculate(double OilDensity_kgPerM3, double temperature_degC)
        {
            double oilSG = Conversions.Densities.KgPerM3ToSGWater(OilDensity_kgPerM3);
            double specificHeatCapacity_Joulesperg = 2.96 - 1.34 * oilSG + temperature_degC * (0.0062 - 0.00234 * oilSG);
            return specificHeatCapacity_Joulesperg;
        }
    }
}
