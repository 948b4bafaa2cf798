using System;

namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// The mass of a length of line pipe: its wall plus any internal cladding, at the density of
    /// its material. A length of 1 km gives tonnes per km, which equals kg per metre.
    /// </summary>
    public static class Weight {
        /// <summary>Density of a corrosion-resistant cladding, kg/m³.</summary>
        private const double CladdingDensity_kgPerM3 = 8000.0;

        /// <summary>Extra steel of the thick-walled buckle arrestor joints, as a share of the pipe steel.</summary>
        private const double BuckleArrestorAllowance = 0.03;

        private const double SquareInchesToSquareMetres = 0.00064516;

        /// <summary>
        /// Returns the mass in tonnes of <paramref name="length_km"/> of pipe.
        /// </summary>
        public static double Calculate(double outerDiameter_in, double wallThickness_in, double claddingThickness_in,
            double length_km, bool isBuckleArrested, Material material) {
            double innerDiameter_in = outerDiameter_in - 2.0 * wallThickness_in;
            double cladBore_in = Math.Max(innerDiameter_in - 2.0 * claddingThickness_in, 0.0);

            double wallArea_m2 = RingArea_in2(outerDiameter_in, innerDiameter_in) * SquareInchesToSquareMetres;
            double claddingArea_m2 = RingArea_in2(innerDiameter_in, cladBore_in) * SquareInchesToSquareMetres;

            double wall_kgPerM = wallArea_m2 * MaterialProperties.GetMaterialDensityKgPerM3(material);
            if (isBuckleArrested) {
                wall_kgPerM *= 1.0 + BuckleArrestorAllowance;
            }
            double cladding_kgPerM = claddingArea_m2 * CladdingDensity_kgPerM3;

            // kg per metre times km gives tonnes.
            return (wall_kgPerM + cladding_kgPerM) * length_km;
        }

        private static double RingArea_in2(double outer_in, double inner_in) =>
            Math.PI / 4.0 * (outer_in * outer_in - inner_in * inner_in);
    }
}
