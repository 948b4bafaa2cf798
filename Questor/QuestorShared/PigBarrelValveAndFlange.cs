using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    // Helper methods for valve and flange sizing in pigging traps
    static class PigBarrelValveAndFlange
    {
        // Weight calculations are conservative, and return larger weights
        // in case of small line diameter
        public static double WeightTe(bool isFlowOil, double lineDiameterInch, double ansiFactor)
        {
            // Total is flanges plus two inlet ball valves plus, for gas only, a check valve. All
            // three parts share the same diameter and ansiFactor, so the total scales with them
            // together.
            var inletFlangesWeightTe = CalculateFlangeWeightTe(isFlowOil, lineDiameterInch, ansiFactor);
            var inletValveWeightTe = CalculateBallValveWeightTe(lineDiameterInch, ansiFactor);
            var outletValveWeightTe = CalculateCheckValveWeightTe(isFlowOil, lineDiameterInch, ansiFactor);
            return inletFlangesWeightTe + inletValveWeightTe + outletValveWeightTe;
        }

        private static double CalculateFlangeWeightTe(bool isFlowOil, double lineDiameterInch, double ansiFactor)
        {
            // No flange for receiver upstream on oil
            int noOfFlanges = isFlowOil ? 5 : 7;
            // Every flange on the trap is sized from the line diameter, not from kicker, vent or
            // drain sizes.
            var flangeWeightTe = SingleFlangeWeightTe(lineDiameterInch, ansiFactor); // Assumption in the excel sheets
            return noOfFlanges * flangeWeightTe;
        }

        private static double CalculateBallValveWeightTe(double lineDiameterInch, double ansiFactor)
        {
            // Always use 2 full-bore ball valves.
            var inletBallValveWeightTe = SingleBallValveWeightTe(lineDiameterInch, ansiFactor);
            return 2 * inletBallValveWeightTe; // Assumption in the excel sheets
        }

        private static double CalculateCheckValveWeightTe(bool isFlowOil, double lineDiameterInch, double ansiFactor)
        {
            // Should always have a full bore outlet ball valve, weight of non-return valve (gas) or ball valve (oil)
            double checkValveTe = 0;
            // Oil adds nothing here and gets zero, so only gas carries a check valve term, at half
            // a ball valve's weight.
            if (!isFlowOil)
                checkValveTe = SingleBallValveWeightTe(lineDiameterInch, ansiFactor) / 2; // Check valve assumed to weigh half of ball valve.
            return checkValveTe;
        }

        // Calculate the weight of a single ball valve [te]
        private static double SingleBallValveWeightTe(double lineDiameterInch, double ansiFactor)
        {
            // Power-law fit in log10 space: weight kg = diameter^2.155 * 10^ansiFactor. Example:
            // 10 inch with ansiFactor 1 gives 10^(2.155+1) ≈ 1429 kg. A zero diameter gives a log
            // of negative infinity and a weight of zero, and a negative diameter gives NaN.
            var valveWeightKg = Math.Pow(10, Math.Log(lineDiameterInch, 10) * 2.155 + ansiFactor);
            return ConvertKgToTonnes(valveWeightKg);
        }

        // Calculate the weight of a single flange [te]
        private static double SingleFlangeWeightTe(double lineDiameterInch, double ansiFactor)
        {
            return PiggingHelper.SingleFlangeWeightTe(lineDiameterInch, ansiFactor);
        }

        private static double ConvertKgToTonnes(double weightKg)
        {
            // The result is in metric tonnes, the unit every caller of this class sums in.
            return  CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, QUnitID.Mass_Tonnes, weightKg);
        }
    }

    // Helper to find reasonable sizes for pigging barrels, flanges and valves
    static class PiggingHelper
    {
        // Standard barrel pipes are taken from ASME B36.10M-2004. Diameters/thickness in inch.
        static readonly double[] BarrelDiametersInch =
        {
            3,
            4,
            6,
            8,
            10,
            12,
            14,
            16,
            18,
            20,
            22,
            24,
            26,
            28,
            30,
            32,
            34,
            36,
            38,
            40,
            42,
            44,
            48,
            56,
            60,
            64,
            68,
            72
        }; // [inch]

        /// <summary>
        /// Index-aligned with BarrelDiametersInch, so both arrays must keep the same length and
        /// order when entries change.
        /// </summary>
        static readonly double[] BarrelStdWallThicknessInch =
        {
            0.438,
            0.500,
            0.688,
            0.875,
            1.125,
            1.188,
            1.375,
            1.625,
            1.625,
            1.875,
            2.000,
            2.250,
            2.250,
            2.500,
            2.750,
            2.750,
            3.000,
            3.250,
            3.250,
            3.500,
            3.750,
            3.750,
            4.250,
            4.750,
            5.250,
            5.500,
            5.750,
            6.000
        }; // [inch]

        // Inlet pipe sizes used for dimensioning of flanges. Diameters in inch.
        static readonly double[] InletPipeDiametersInch = {0, 10, 12, 14, 18, 20, 24, 30, 36, 48};

        /// <summary>
        /// These four tables are index-aligned with InletPipeDiametersInch and must match its
        /// length of ten. The leading zero in the inlet sizes makes the first column apply to the
        /// smallest lines.
        /// </summary>
        static readonly double[] KickerFlangeDiametersInch = {2, 3, 4, 4, 6, 6, 8, 10, 12, 16};
        static readonly double[] VentFlangeDiametersInch = {2, 2, 2, 4, 4, 4, 4, 4, 4, 4};
        static readonly double[] DrainValveDiametersInch = {2, 2, 2, 2, 2, 4, 4, 4, 4, 4};
        static readonly double[] DoorThicknessAndHingeMultiplier = {2, 2, 2, 4, 4, 4, 4, 6, 6, 6};


        // Return next largest (or equal) kicker/drain/vent flange size for a given inlet diameter
        public static double KickerFlangeDiameterInch(double lineDiameterInch)
        {
            // The first inlet size at or above the line diameter picks the column. For example, an
            // 11 inch line uses the 12 inch column and gets a 4 inch kicker. Behaviour above 48
            // inches depends on Lookup.NextLargest.
            return Core.Technical.Calculations.Lookup.NextLargest(InletPipeDiametersInch, KickerFlangeDiametersInch, lineDiameterInch);
        }

        public static double VentFlangeDiameterInch(double lineDiameterInch)
        {
            return Core.Technical.Calculations.Lookup.NextLargest(InletPipeDiametersInch, VentFlangeDiametersInch, lineDiameterInch);
        }

        public static double DrainValveDiameterInch(double lineDiameterInch)
        {
            return Core.Technical.Calculations.Lookup.NextLargest(InletPipeDiametersInch, DrainValveDiametersInch, lineDiameterInch);
        }

        public static double DoorMultiplier(double lineDiameterInch)
        {
            return Core.Technical.Calculations.Lookup.NextLargest(InletPipeDiametersInch, DoorThicknessAndHingeMultiplier, lineDiameterInch);
        }

        public static double BarrelWallThicknessInch(double barrelDiameterInch)
        {
            // A diameter between standard sizes takes the wall of the next larger pipe. For
            // example, 50 inches uses the 56 inch wall of 4.750.
            return Core.Technical.Calculations.Lookup.NextLargest(BarrelDiametersInch, BarrelStdWallThicknessInch, barrelDiameterInch);
        }

        // Calculate the weight of a single flange [te]
        public static double SingleFlangeWeightTe(double inletPipeDiameterInch, double ansiFactor)
        {
            // Same log-log form as the ball valve but with exponent 1.800. Example: 10 inch with
            // ansiFactor 1 gives 10^(1.8+1) ≈ 631 kg.
            var flangeWeightKg = Math.Pow(10, Math.Log(inletPipeDiameterInch, 10) * 1.800 + ansiFactor);
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, QUnitID.Mass_Tonnes, flangeWeightKg);
        }
    }
}
