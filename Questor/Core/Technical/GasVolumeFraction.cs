/*
 * Estimates the free-gas volume percentage of an oil, water and gas flow at a given pressure and
 * temperature. Calculate_pct turns the flow rates into gas-oil and water-oil ratios and blends the
 * gas gravity with its CO2 and H2S content. It then gets Z from GasHCCompressibility and asks two
 * helpers for per-barrel volumes. Both helpers convert units themselves and share the same
 * solution-gas step, so the free-gas volume and the mixture volume are computed the same way
 * before their ratio is taken.
 */
using System;
using System.Linq;
using System.Text;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasVolumeFraction
    {
        /// <summary>
        /// Linear in molecular weight, so a gas of molecular weight 16.04 gives exactly 0.5537.
        /// </summary>
        private static double GasDensity_sg(double gasMW)
        {
            return 0.034528604526822305 * (gasMW - 16.04) + 0.5537;
        }

        /// <summary>
        /// Weights the hydrocarbon gravity by the non-acid fraction and adds fixed values weighted
        /// by the CO2 and H2S percentages. For example, 10% CO2 and no H2S gives 0.9 × hydrocarbon
        /// + 0.15189.
        /// </summary>
        private static double GasDensityWithH2sAndCo2_sg(double gasMolecularWeight, double co2Content_pct, double h2sContent_pct)
        {
            return GasDensity_sg(gasMolecularWeight) *
                (1.0 - ((co2Content_pct + h2sContent_pct) / 100.0)) +
                (1.5189) * (co2Content_pct / 100.0) +
                (1.1763) * (h2sContent_pct / 100.0);
        }

        private static double SolutionGasOilRatio_scf_per_bbl(double GOR_scf_per_bbl, double oilDensity_API, double gasDensityWithH2sAndCo2_sg, double pressure_psia, double temperature_degF)
        {
            double x = pressure_psia * Math.Pow(10, 0.0125 * oilDensity_API);
            double y = 18 * Math.Pow(10, 0.00091 * temperature_degF);
            double z = gasDensityWithH2sAndCo2_sg * Math.Pow((x / y), 1.20480);
            // The solution ratio is capped at the total GOR, because no more gas can be dissolved
            // than is produced. When the cap applies, free gas is zero and the final percentage is
            // 0.
            double rso_scf_per_bbl = Math.Min(z, GOR_scf_per_bbl);
            return rso_scf_per_bbl;
        }

        private static double FreeGasVolume_bbl_per_ft3(double GOR_scf_per_bbl, double oilDensity_API, double gasDensityWithH2sAndCo2_sg, double gasCompressibilityFactor, double pressure_bara, double temperature_degC)
        {
            double temperature_degF = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Degrees_Fahrenheit, temperature_degC);
            double temperature_R = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Rankine, temperature_degC);
            double pressure_psia = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, QUnitID.Pressure_Pounds_per_square_inch_absolute, pressure_bara);

            double rso_scf_per_bbl = SolutionGasOilRatio_scf_per_bbl(GOR_scf_per_bbl, oilDensity_API, gasDensityWithH2sAndCo2_sg, pressure_psia, temperature_degF);
            // Undissolved gas per barrel, scaled by 14.7/p, T/520 and Z. The result is in ft3 per
            // barrel of oil, as the local name says.
            double vg_ft3_per_bbl = (GOR_scf_per_bbl - rso_scf_per_bbl) * (14.7 / pressure_psia) * (temperature_R / 520.0) * (gasCompressibilityFactor / 1.0);

            return vg_ft3_per_bbl;
        }

        private static double FormationVolumeFactorOfOil_bbl_per_bbl(double oilDensity_API, double gasDensityWithH2sAndCo2_sg, double solutionGasOilRatio_scf_per_bbl, double temperature_degF)
        {
            // Converts API gravity back to oil specific gravity, which is used to weight the
            // dissolved gas term in the formation volume factor.
            double x = 141.5 / (131.5 + oilDensity_API);
            double y = solutionGasOilRatio_scf_per_bbl * Math.Pow((gasDensityWithH2sAndCo2_sg / x), 0.50) + (1.25 * temperature_degF);
            double z = 0.971 + 0.000147 * Math.Pow(y, 1.175);
            return z;
        }

        private static double VolumeVm_bbl_per_ft3(double GOR_scf_per_bbl, double WOR_bbl_per_bbl, double oilDensity_API, double gasDensityWithH2sAndCo2_sg, double gasCompressibilityFactor, double pressure_bara, double temperature_degC)
        {
            double temperature_degF = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Degrees_Fahrenheit, temperature_degC);
            double temperature_R = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Rankine, temperature_degC);
            double pressure_psia = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, QUnitID.Pressure_Pounds_per_square_inch_absolute, pressure_bara);
            // Converts one oil barrel to cubic feet, so the liquid terms, which are in barrels per
            // barrel of oil, come out in ft3 like the gas term.
            double volumeScale_bbld_per_ft3d = CoreUnitDatabase.Convert(QUnitCategoryID.OilVolume, QUnitID.Liquid_volume_Oil_barrels, QUnitID.Liquid_volume_Cubic_feet, 1);

            double rso_scf_per_bbl = SolutionGasOilRatio_scf_per_bbl(GOR_scf_per_bbl, oilDensity_API, gasDensityWithH2sAndCo2_sg, pressure_psia, temperature_degF);
            double bo_bbl_per_bbl = FormationVolumeFactorOfOil_bbl_per_bbl(oilDensity_API, gasDensityWithH2sAndCo2_sg, rso_scf_per_bbl, temperature_degF);
            // Mixture volume per barrel of oil is oil swollen by Bo, plus water at WOR, plus the
            // same free-gas term as in FreeGasVolume_bbl_per_ft3. The ratio of the two is
            // therefore a true volume fraction.
            double vm_ft3_per_bbl = (volumeScale_bbld_per_ft3d * (bo_bbl_per_bbl + (WOR_bbl_per_bbl * 1))) + (GOR_scf_per_bbl - rso_scf_per_bbl) * (14.7 / pressure_psia) * (temperature_R / 520.0) * (gasCompressibilityFactor / 1.0);

            return vm_ft3_per_bbl;
        }

        /// <summary>
        /// Calculates the volume fraction of free gas.
        /// </summary>
        /// <param name="oilFlowrate_Mbbld">The oil flowrate in Mbbld.</param>
        /// <param name="waterFlowrate_Mbbld">The water flowrate in Mbbld.</param>
        /// <param name="gasFlowrate_MMscfd">The gas flowrate in MMscfd.</param>
        /// <param name="oilDensity_API">The oil density in API.</param>
        /// <param name="gasMolecularWeight">The gas molecular weight.</param>
        /// <param name="co2Content_pct">The carbon dioxide content in %.</param>
        /// <param name="h2sContent_pct">The hydrogen sulphide content in %.</param>
        /// <param name="temperature_degC">The temperature in degrees Celsius.</param>
        /// <param name="pressure_bara">The pressure in bara.</param>
        /// <returns>Volume fraction of free gas in % at given conditions.</returns>
        public static double Calculate_pct(double oilFlowrate_Mbbld, double waterFlowrate_Mbbld, double gasFlowrate_MMscfd, double oilDensity_API, double gasMolecularWeight, double co2Content_pct, double h2sContent_pct, double temperature_degC, double pressure_bara)
        {
            // No oil, no gas, or a pressure at or below one atmosphere returns 0. This also
            // prevents division by zero in the GOR and WOR.
            if (oilFlowrate_Mbbld > 0.0 && gasFlowrate_MMscfd > 0.0 && pressure_bara > Conversions.Pressures.AtmosToBara(1.0))
            {
                // 1 MMscfd over 1 Mbbld is 1000 scf/bbl. For example, 10 MMscfd and 5 Mbbld give
                // 2000 scf/bbl.
                double GOR_scf_per_bbl = (gasFlowrate_MMscfd * 1000.0) / oilFlowrate_Mbbld;
                double WOR_bbl_per_bbl = waterFlowrate_Mbbld / oilFlowrate_Mbbld;
                double gasDensityWithH2S_sg = GasDensityWithH2sAndCo2_sg(gasMolecularWeight, co2Content_pct, h2sContent_pct);
                double z = GasHCCompressibility.Calculate(gasMolecularWeight, temperature_degC, pressure_bara, CompressibilityCalculationType.Inpro);
                double vfreegas_bbl_per_ft3 = FreeGasVolume_bbl_per_ft3(GOR_scf_per_bbl, oilDensity_API, gasDensityWithH2S_sg, z, pressure_bara, temperature_degC);
                double vm_ft3_per_bbl = VolumeVm_bbl_per_ft3(GOR_scf_per_bbl, WOR_bbl_per_bbl, oilDensity_API, gasDensityWithH2S_sg, z, pressure_bara, temperature_degC);

                double result = (vfreegas_bbl_per_ft3 / vm_ft3_per_bbl) * 100.0;

                // A zero or invalid mixture volume, or bad correlation inputs, is reported as 0%
                // rather than NaN or infinity.
                if (double.IsNaN(result) || double.IsInfinity(result)) return 0;
                return result;
            }
            return 0;
        }
    }
}
