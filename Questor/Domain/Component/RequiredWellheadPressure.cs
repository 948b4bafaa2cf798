/*
 * Works out the wellhead pressure needed to inject water or gas into a reservoir. Each public
 * method estimates a fluid density and a depth-proportional friction loss. It then passes both to
 * a shared private formula: take 105% of reservoir pressure, subtract the hydrostatic head of the
 * fluid column down to the reservoir, and add the friction loss.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    internal static class RequiredWellheadPressure
    {
        public static double WaterInjectionBara(double wellheadTemperature_degC, double reservoirPressure_bara, double reservoirTemperature_degC, double reservoirDepth_m)
        {
            // Water density is taken at the mean of wellhead and reservoir temperature, as a
            // single value for the whole column.
            double averageTemperature_degC = (wellheadTemperature_degC + reservoirTemperature_degC) / 2;

            // When the mean temperature is below 0 °C, WaterDensity is not called and density
            // stays at 1 kg/m3, which makes the hydrostatic term almost nil.
            double density_kg_per_m3 = 1;
            if (averageTemperature_degC >= 0)
            {
                density_kg_per_m3 = WaterDensity.Calculate(averageTemperature_degC);
            }

            // Friction grows linearly with depth; for example, 2000 m gives 2000 × 0.004706145 ≈
            // 9.41 bar.
            double frictionalLoss_bar = reservoirDepth_m * 0.004706145; // Assume max line in riser is 1 m/100 m

            return InjectionBara(reservoirPressure_bara, reservoirDepth_m, density_kg_per_m3, frictionalLoss_bar);
        }

        public static double GasInjectionBara(double wellheadTemperature_degC, double reservoirPressure_bara, double reservoirTemperature_degC, double reservoirDepth_m, double injectionWellheadPressure_bara, double gasMolecularWeight)
        {
            double averageTemperature_degC = (wellheadTemperature_degC + reservoirTemperature_degC) / 2;
            double averagePressure_bara = (reservoirPressure_bara + injectionWellheadPressure_bara) / 2;

            double density_kg_per_m3 = GasHCDensity.Calculate(gasMolecularWeight, averageTemperature_degC, averagePressure_bara, CompressibilityCalculationType.RhoT);

            // For example, 2000 m gives 0.75 × 2000 / 1000 = 1.5 bar.
            double frictionalLoss_bar = 0.75 * reservoirDepth_m / 1000; // Comapred 55sm3/d gas with 3325 sm3/d water with 50/50 annulus - 45 tubing pipe sizes

            return InjectionBara(reservoirPressure_bara, reservoirDepth_m, density_kg_per_m3, frictionalLoss_bar);
        }

        private static double InjectionBara(double reservoirPressure_bara, double reservoirDepth_m, double density_kg_per_m3, double frictionalLoss_bar)
        {
            // Column head is ρ·h·g in pascals; for example, 1000 kg/m3 over 1000 m gives 9,810,000
            // Pa before conversion to bar.
            double hydrostaticPressure_Pa = density_kg_per_m3 * reservoirDepth_m * 9.81;
            double hydrostaticPressure_bar = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_metre, QUnitID.Pressure_Bars_absolute, hydrostaticPressure_Pa);

            // For example, with a 200 bara reservoir, 98 bar head and 9.4 bar friction, the result
            // is 210 − 98 + 9.4 = 121.4 bara; nothing here stops the result going below zero.
            return reservoirPressure_bara * 1.05 - hydrostaticPressure_bar + frictionalLoss_bar;
        }
    }
}
