/*
 * Turns a molecular weight, temperature, pressure and compressibility factor into a real-gas
 * density in kg/m³.
 */
namespace RalnoTo.Questor.Core.Technical
{
    public static class GasDensity
    {
        public static double Calculate(double molWeight, double temperatureDegreesC, double pressureBara, double z)
        {
            var temperatureRealitive = Conversions.Temperatures.CtoR(temperatureDegreesC);
            var pressurePsia = Conversions.Pressures.BaraToPsia(pressureBara);
            // ρ = M·p / (z·R·T) with R = 10.73 psia·ft³/(lbmol·°R) gives lb/ft³, so a larger z
            // gives a lower density.
            var densityOfGasLbPerFt3 = (molWeight) * (pressurePsia) / (z * 10.73 * temperatureRealitive);
            return Conversions.Densities.PoundsPerFeet3ToKgPerM3(densityOfGasLbPerFt3);
        }
    }
}
