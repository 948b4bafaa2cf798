using System;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// The standard steel line pipe sizes: the API 5L nominal pipe sizes, their outer diameters and
    /// their standard-weight walls (ASME B36.10).
    /// </summary>
    public static class PipelineStandardSizes {
        private static readonly double[] NominalDiameters_in =
            new StandardSteelDiameterList().GetList(QUnitID.Length_Inches).Values.OrderBy(d => d).ToArray();

        /// <summary>Outer and standard wall for sizes below NPS 14; from NPS 14 up the outer diameter is the nominal size and the wall 0.375 in.</summary>
        private static readonly double[] SmallNominal_in = { 2, 3, 4, 6, 8, 10, 12 };
        private static readonly double[] SmallOuter_in = { 2.375, 3.5, 4.5, 6.625, 8.625, 10.75, 12.75 };
        private static readonly double[] SmallWall_in = { 0.154, 0.216, 0.237, 0.280, 0.322, 0.365, 0.375 };
        private const double LargeWall_in = 0.375;

        /// <summary>
        /// The smallest nominal size at or above the given diameter; above the largest size, the largest.
        /// </summary>
        public static double GetNextNominalDiameterInch(double diameter_in) {
            foreach (var nominal_in in NominalDiameters_in) {
                if (nominal_in >= diameter_in) {
                    return nominal_in;
                }
            }
            return GetMaximumNominalDiameterInch();
        }

        public static double GetMaximumNominalDiameterInch() => NominalDiameters_in.Last();

        public static double GetOuterDiameterFromNominalInch(double nominalDiameter_in) {
            var index = SmallIndex(nominalDiameter_in);
            return index < 0 ? nominalDiameter_in : SmallOuter_in[index];
        }

        public static double GetRecommendedWallThicknessInch(double nominalDiameter_in) {
            var index = SmallIndex(nominalDiameter_in);
            return index < 0 ? LargeWall_in : SmallWall_in[index];
        }

        /// <summary>The row of the small-size table for a nominal size (taken as the next size up), or -1 from NPS 14.</summary>
        private static int SmallIndex(double nominalDiameter_in) {
            var nominal_in = GetNextNominalDiameterInch(nominalDiameter_in);
            return Array.IndexOf(SmallNominal_in, nominal_in);
        }
    }
}
