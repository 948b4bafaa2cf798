/*
 * Estimates turret mass in tonnes from tanker size, depth, riser and mooring-line counts,
 * environment, topsides weight and facility level. CalculateTonnes multiplies environment,
 * line-count and depth factors into one load factor, sizes the turret radius from line counts,
 * computes plate, cylinder, line and facility weights, then sums a subset chosen by mooring
 * option. Helpers are stateless; every enum lookup throws ArgumentOutOfRangeException for unlisted
 * values, even when spread mooring would return zero.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.Environment;

namespace RalnoTo.Questor.Domain.Component
{
    internal static class TurretRiserMass
    {
        public static double CalculateTonnes(
            Tanker.TurretFacilityOption turretFacility,
            Tanker.TankerSize tankerSize,
            double waterDepth_m,
            int countRisers,
            Tanker.MooringOption mooringOption,
            double topsidesWeightTe,
            Conditions conditions,
            int countMooringLines)
        {
            // BV combos of global yield loads
            var environmentLoadFactor = LoadFactorEnvironment(conditions);
            // Example: 10 risers, 8 lines, Moderate (1.3): (10*15.6 + 8*5)/π ≈ 62.4 m², radius ≈
            // 7.90 m.
            var turretRadius_m = TurretRadiusM(countRisers, countMooringLines, environmentLoadFactor);
            var riserMooringLineLoadFactor = LoadFactorRiserMooringLine(countRisers, countMooringLines);
            var waterDepthLoadFactor = LoadFactorWaterDepth(waterDepth_m);
            // Factors multiply, so each scales every steel and line weight below. Example: 10
            // risers, 8 lines, 1000 m, Moderate gives 1.3 * 1.18 * 1.2 = 1.8408.
            var comboLoadFactor = ComboLoadFactor(environmentLoadFactor, riserMooringLineLoadFactor, waterDepthLoadFactor);

            // Table 1 masses
            var hullHeight_m = HullHeightM(tankerSize);
            var topDeckArea_m2 = Math.PI * Math.Pow(turretRadius_m, 2);
            // Each steel weight is 7.86 times a thickness in metres times an area in square
            // metres, then times 1.5 and the combo factor; the deck area counts two discs plus a
            // wall of hull height.
            var topDeckWeight_te = 7.86 * InchToM(0.75) * (2 * topDeckArea_m2 + 2 * Math.PI * turretRadius_m * hullHeight_m) * 1.5 * comboLoadFactor;
            var toDeckReinforcement_te = 7.86 * InchToM(1) * (2 * Math.PI * turretRadius_m * hullHeight_m) * 1.5 * comboLoadFactor;
            // Bulkhead area multiplies a 6-inch-radius circumference by hull height and by half
            // the turret circumference, so it grows with radius and height together.
            var bulkheadWeight_te = 7.86 * InchToM(0.5) * (2 * Math.PI * InchToM(6) * hullHeight_m) * (2 * Math.PI * turretRadius_m / 2) * 1.5 * comboLoadFactor;
            // Grows linearly with riser count: one 12-inch-radius tube wall of hull height per
            // riser.
            var cylinderWeight_te = 7.86 * InchToM(0.5) * 2 * Math.PI * InchToM(12) * hullHeight_m * countRisers * 1.5 * comboLoadFactor;
            var riserWeightFactor = RiserWeightFactor(waterDepth_m);
            // Risers and mooring lines both count over the full depth. Example: 18 lines at 1000 m
            // with factor 0.0144: 18*1000*0.0144*0.7*1.8408 ≈ 334.0 te.
            var mooringLinesWeight_te = (countRisers + countMooringLines) * waterDepth_m * riserWeightFactor * 0.7 * comboLoadFactor;
            const double scaledDownMooringLinesWeightFactor = 0.8;
            // Both scaled variants are 80% of full line weight; buoyant turret uses this one,
            // external turret the next.
            var buoyantTurretMooringLinesWeight_te = scaledDownMooringLinesWeightFactor * mooringLinesWeight_te;
            var internalTurretMooringLinesWeight_te = scaledDownMooringLinesWeightFactor * mooringLinesWeight_te;

            // turret facilities are based upon top side weight
            var turretFacilitiesFactor = TurretFacilitiesFactor(turretFacility);
            // Example: 10,000 te topsides with Moderate (0.10) gives 10000*0.10*0.25 = 250 te.
            var externalTurretFacilitiesWeight_te = topsidesWeightTe * turretFacilitiesFactor * 0.25;

            double totalTurretMass;

            // Riser turret halves deck terms, takes 80% of bulkhead and cylinder, full lines, no
            // facilities; buoyant and internal differ only in line weight; external keeps half
            // deck terms plus scaled lines.
            switch (mooringOption)
            {
                case Tanker.MooringOption.RiserTurret:
                    totalTurretMass =
                        topDeckWeight_te * 0.5 +
                        toDeckReinforcement_te * 0.5 +
                        bulkheadWeight_te * 0.8 +
                        cylinderWeight_te * 0.8 +
                        mooringLinesWeight_te;
                    break;
                case Tanker.MooringOption.BuoyantTurret:
                    totalTurretMass =
                        topDeckWeight_te +
                        toDeckReinforcement_te +
                        bulkheadWeight_te +
                        cylinderWeight_te +
                        buoyantTurretMooringLinesWeight_te +
                        externalTurretFacilitiesWeight_te;
                    break;
                case Tanker.MooringOption.InternalTurret:
                    totalTurretMass =
                        topDeckWeight_te +
                        toDeckReinforcement_te +
                        bulkheadWeight_te +
                        cylinderWeight_te +
                        mooringLinesWeight_te +
                        externalTurretFacilitiesWeight_te;
                    break;
                case Tanker.MooringOption.ExternalTurret:
                    totalTurretMass =
                        topDeckWeight_te * 0.5 +
                        toDeckReinforcement_te * 0.5 +
                        internalTurretMooringLinesWeight_te;
                    break;
                case Tanker.MooringOption.Spread:
                    totalTurretMass = 0;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(mooringOption),
                        mooringOption,
                        "Unknown mooring option in Turret calculation");
            }

            return totalTurretMass;
        }

        /// <summary>
        /// Severity enters twice, through the combo factor and through the riser slot size in
        /// TurretRadiusM.
        /// </summary>
        private static double LoadFactorEnvironment(Conditions conditions)
        {
            double environmentLoadFactor;

            switch (conditions)
            {
                case Conditions.Mild:
                    environmentLoadFactor = 1.0;
                    break;

                case Conditions.Moderate:
                    environmentLoadFactor = 1.3;
                    break;

                case Conditions.Severe:
                    environmentLoadFactor = 1.6;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(conditions),
                        conditions,
                        "Unknown environmental conditions in turret calculation.");
            }

            return environmentLoadFactor;
        }

        /// <summary>
        /// Adds 1% per riser or mooring line, e.g. 18 lines give 1.18.
        /// </summary>
        private static double LoadFactorRiserMooringLine(int countRisers, int countMooringLines)
        {
            var weightedCount = countRisers + countMooringLines;
            var loadFactor = 1.00 + weightedCount * 0.01;
            return loadFactor;
        }

        /// <summary>
        /// Adds 0.02% per metre, so 1000 m gives 1.2 and 3000 m gives 1.6.
        /// </summary>
        private static double LoadFactorWaterDepth(double waterDepthM)
        {
            var loadFactor = 1.00 + waterDepthM * 0.0002;
            return loadFactor;
        }

        private static double ComboLoadFactor(
            double environmentFactor,
            double riserMooringLineFactor,
            double waterDepthFactor)
        {
            return environmentFactor * riserMooringLineFactor * waterDepthFactor;
        }

        /// <summary>
        /// Each riser needs 12 m² scaled by environment, each mooring line a fixed 5 m²; the radius
        /// is that of a circle of the summed area, 0 with no lines.
        /// </summary>
        private static double TurretRadiusM(int countRisers, int countMooringLines, double environmentLoadFactor)
        {
            var spaceForRiserM = 12 * environmentLoadFactor;
            var turretRadiusM = Math.Sqrt((countRisers * spaceForRiserM + countMooringLines * 5) / Math.PI);
            return turretRadiusM;
        }

        /// <summary>
        /// This height serves as the wall height in every turret steel term.
        /// </summary>
        private static double HullHeightM(Tanker.TankerSize tankerSize)
        {
            double hullHeightM;

            switch (tankerSize)
            {
                case Tanker.TankerSize.Option1:
                    hullHeightM = 20.65;
                    break;
                case Tanker.TankerSize.Option2:
                    hullHeightM = 21.00;
                    break;
                case Tanker.TankerSize.Option3:
                    hullHeightM = 23.20;
                    break;
                case Tanker.TankerSize.Option4:
                    hullHeightM = 29.00;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(tankerSize),
                        tankerSize,
                        "Unknown tanker size in Turret calculation.");
            }

            return hullHeightM;
        }

        /// <summary>
        /// Per-metre line factor falls as depth grows, interpolated over tabulated depths from 250
        /// m to 3000 m.
        /// </summary>
        private static double RiserWeightFactor(double waterDepthM)
        {
#pragma warning disable SA1011 // Closing square brackets should be spaced correctly
            var weightFactor =
                RalnoTo.Questor.Core.Technical.Interpolation.OneDimensional(
                    waterDepthM,
                    new[] { 250.0, 500, 1000, 1500, 2000, 2500, 3000 },
                    new[] { 0.0336, 0.0222, 0.0144, 0.0114, 0.0096, 0.0084, 0.0078 });
#pragma warning restore SA1011 // Closing square brackets should be spaced correctly
            return weightFactor;
        }

        private static double TurretFacilitiesFactor(Tanker.TurretFacilityOption turretFacility)
        {
            double turretFacilitiesFactor;

            switch (turretFacility)
            {
                case Tanker.TurretFacilityOption.Minimal:
                    turretFacilitiesFactor = 0.02;
                    break;
                case Tanker.TurretFacilityOption.Moderate:
                    turretFacilitiesFactor = 0.10;
                    break;
                case Tanker.TurretFacilityOption.Significant:
                    turretFacilitiesFactor = 0.20;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        nameof(turretFacility),
                        turretFacility,
                        "Unknown turret facility in Turret calculation.");
            }

            return turretFacilitiesFactor;
        }

        /// <summary>
        /// Example: 0.75 in gives 0.01905 m.
        /// </summary>
        private static double InchToM(double inches)
        {
            return inches * 25.4 / 1000;
        }
    }
}
