/*
 * Converts CO2 and CH4 volumes in thousand standard cubic feet into tonnes, using a molar-volume
 * factor and a pound-to-kilogram factor.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Emissions
{
    internal static class GhgEmissionsConversions
    {
        private const double IdealGasLawConversionFactor_scf_lbMol = 379.48;
        internal const double MoleWeightCO2_kg_kmol = 44.01;
        internal const double MoleWeightCH4_kg_kmol = 16.00;
        private const double PoundsPerKilogram_lb_kg = 2.20462;

        /// <summary>
        /// Dividing Mscf by scf per lb-mol gives thousand lb-mol, dividing by 2.20462 gives
        /// thousand kmol, and multiplying by the molar weight gives tonnes, so 1 Mscf is about
        /// 0.0526 te.
        /// </summary>
        public static double CO2EmissionsConversion_te(double CO2EmissionVolume_Mscf)
        {
            return CO2EmissionVolume_Mscf / IdealGasLawConversionFactor_scf_lbMol / PoundsPerKilogram_lb_kg * MoleWeightCO2_kg_kmol;
        }

        public static double CH4EmissionsConversion_te(double CH4EmissionVolume_Mscf)
        {
            return CH4EmissionVolume_Mscf / IdealGasLawConversionFactor_scf_lbMol / PoundsPerKilogram_lb_kg * MoleWeightCH4_kg_kmol;
        }
    }
}
